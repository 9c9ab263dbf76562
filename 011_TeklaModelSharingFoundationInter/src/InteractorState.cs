/*
 * Keeps a stack of interaction commands, and the command on top is the current primary command.
 * PrimaryCommand maps the top command's type to an enum value. RemovePrimaryCommand pops the given
 * command only when it is on top.
 */
using System;
using System.Collections.Generic;

namespace Tekla.ModelSharingFoundation.Interactor {
	internal class InteractorState {
		public Interactor.PrimaryCommandEnum PrimaryCommand {
			get {
				if (CommandStack.Count > 0) {
					// The comparison uses exact types, so a subclass of any command listed here
					// maps to None.
					Type commandType = CommandStack.Peek().GetType();

					if (commandType == typeof(CommandMousePan))
						return Interactor.PrimaryCommandEnum.Pan;

					if (commandType == typeof(CommandMouseRotate))
						return Interactor.PrimaryCommandEnum.Rotate;

					if (commandType == typeof(CommandMouseRotateCamera))
						return Interactor.PrimaryCommandEnum.RotateCamera;

					if (commandType == typeof(CommandMouseSelector))
						return Interactor.PrimaryCommandEnum.Selector;

					if (commandType == typeof(CommandCustomDrag))
						return Interactor.PrimaryCommandEnum.CustomDrag;

					if (commandType == typeof(CommandCustomMarkup))
						return Interactor.PrimaryCommandEnum.CustomMarkup;

					if (commandType == typeof(CommandCustomMarkupEraser))
						return Interactor.PrimaryCommandEnum.CustomMarkupEraser;

					if (commandType == typeof(CommandCustomAreaSelector))
						return Interactor.PrimaryCommandEnum.CustomAreaSelector;

					if (commandType == typeof(CommandPick))
						return Interactor.PrimaryCommandEnum.Pick;
				}
				return Interactor.PrimaryCommandEnum.None;
			}
		}

		/// <summary>
		/// Public, so other code can push and pop commands directly.
		/// </summary>
		public Stack<InteractorCommandBase> CommandStack = new Stack<InteractorCommandBase>();

		public InteractorState(InteractorCommandBase initialCommand) {
			// The initial command is started before it is pushed.
			initialCommand.OnStart();
			CommandStack.Push(initialCommand);
		}

		internal void RemovePrimaryCommand(InteractorCommandBase commandToBeRemoved) {
			// Requiring more than one entry means the bottom command is never popped here, and no
			// OnEnd or OnContinue is called on the pop.
			if (CommandStack.Count > 1) {
				if (CommandStack.Peek() == commandToBeRemoved) {
					CommandStack.Pop();
				}
			}
		}
	}
}
