/*
 * A XAML markup extension that is itself an ICommand: the Execute text is compiled by a shared
 * Compiler into a delegate, and running the command invokes that delegate with the command
 * parameter. CanExecute is true only while a compiled delegate exists, and requery notifications
 * come from CommandManager.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;

namespace Tekla.WPF.Code
{
  [ContentProperty("Execute")]
  [Localizability(LocalizationCategory.NeverLocalize)]
  [MarkupExtensionReturnType(typeof(ICommand))]
  public sealed class Command : MarkupExtension, ICommand
  {
    public Command()
    {
    }

    public Command(string executeCode)
    {
      Execute = executeCode;
    }

    /// <summary>
    /// Returns this instance, so the object written in markup is the ICommand that gets bound.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return this;
    }

    bool ICommand.CanExecute(object parameter)
    {
      return executeEvaluator != null;
    }

    void ICommand.Execute(object parameter)
    {
      if (executeEvaluator != null)
      {
        executeEvaluator(parameter);
      }
    }

    public string Execute
    {
      get
      {
        return executeCode;
      }
      set
      {
        // Stores the text and recompiles at once; if Compile yields null, the command then reports
        // that it cannot execute.
        executeEvaluator = compiler.Compile(this, executeCode = value);
      }
    }

    event EventHandler ICommand.CanExecuteChanged
    {
      add
      {
        CommandManager.RequerySuggested += value;
      }
      remove 
      {
        CommandManager.RequerySuggested -= value;
      }
    }

    private string executeCode; 

    private Evaluator executeEvaluator;

    /// <summary>
    /// Shared by all instances; the signature exposes the command argument as a dynamic named
    /// Parameter.
    /// </summary>
    private static readonly Compiler<Evaluator> compiler = new Compiler<Evaluator>() { Signature = "void Invoke(dynamic Parameter)", MethodBody = "{0};" };

    private delegate void Evaluator(object Parameter);
  }
}
