/*
 * Extension helpers for WPF code: deferring work to an object's dispatcher, walking up visual and
 * logical parents, copying an item container style, capturing the screen area under an element as
 * a bitmap, and subscribing to property or collection change events. Each subscription helper
 * returns an IDisposable token whose disposal removes that same handler. OnReset, OnItemAdded and
 * OnItemRemoved build on AddCollectionChangedHandler and filter by the event's action. Raise and
 * RaiseReset swallow exceptions thrown by handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using CopyPixelOperation = System.Drawing.CopyPixelOperation;
using Matrix = System.Windows.Media.Matrix;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using Point = System.Windows.Point;

namespace Tekla.WPF
{
	public static partial class Extensions
	{
		/// <summary>
		/// Queues the action on the object's dispatcher at the given priority (Background by
		/// default), so it runs after pending higher-priority work. With no object or no
		/// dispatcher, the action runs at once on the calling thread.
		/// </summary>
		public static void InvokeLater(this DispatcherObject dispatcherObject, Action action, DispatcherPriority priority = DispatcherPriority.Background)
		{
			if (dispatcherObject == null || dispatcherObject.Dispatcher == null)
			{
				action();
				return;
			}

			dispatcherObject.Dispatcher.BeginInvoke(action, priority);
		}

		/// <summary>
		/// Tests the element itself first, then each ancestor, and returns the nearest one of type
		/// TElement. A start that isn't a DependencyObject, or no match, yields null.
		/// </summary>
		public static TElement FindParent<TElement>(this object element)
			where TElement : DependencyObject
		{
			for (DependencyObject parent = element as DependencyObject; parent != null; parent = parent.GetParent())
			{
				if (parent is TElement)
				{
					return parent as TElement;
				}
			}
			return default(TElement);
		}

		/// <summary>
		/// Visual and Visual3D nodes use the visual tree parent and anything else uses the logical
		/// tree parent, so FindParent can also climb through non-visual elements.
		/// </summary>
		public static DependencyObject GetParent(this DependencyObject element)
		{
			if ((element is Visual) || (element is Visual3D))
			{
				return VisualTreeHelper.GetParent(element);
			}

			return LogicalTreeHelper.GetParent(element);
		}

		/// <summary>
		/// A style in use is sealed and can't be edited, so a new style based on the current one,
		/// with the same target type, is passed to modifyStyle and then assigned. An
		/// ItemContainerStyle must already be set.
		/// </summary>
		public static void ModifyItemContainerStyle(this ItemsControl control, Action<Style> modifyStyle)
		{
			var newStyle = new Style(control.ItemContainerStyle.TargetType, control.ItemContainerStyle);

			modifyStyle(newStyle);

			control.ItemContainerStyle = newStyle;
		}

		/// <summary>
		/// A single Reset args instance, reused by every RaiseReset call.
		/// </summary>
		private static readonly NotifyCollectionChangedEventArgs resetNotifyCollectionChangedEventArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);

		/// <summary>
		/// Copies the screen pixels under the element, trimmed to a centred 4:3 area, into a 32-bit
		/// ARGB bitmap. Any exception, such as from an element not connected to a presentation
		/// source, gives null.
		/// </summary>
		public static Bitmap ToBitmap(this UIElement element)
		{
			try
			{
				var point = element.PointToScreen(new Point());

				var left = point.X;
				var top = point.Y;
				var width = element.RenderSize.Width;
				var height = element.RenderSize.Height;

				// A zero size becomes a 1x1 capture so the Bitmap gets positive dimensions.
				if (height == 0 || width == 0)
				{
					width = 1;
					height = 1;
				}
				else if (height/width < 0.7499)
				{
					// Wider than 4:3: the height is kept and the width shrinks about the same
					// centre. For example, 400x200 at left 0 gives width 266.67 and left 66.67.
					left = left + (width/2);
					width = height/0.75;
					left = left - (width/2);
				}
				else if (height/width > 0.7501)
				{
					// Taller than 4:3: the width is kept and the height shrinks about the centre.
					// For example, 100x100 at top 0 gives height 75 and top 12.5.
					top = top + (height/2);
					height = width*0.75;
					top = top - (height/2);
				}

				// The casts truncate toward zero, so fractional coordinates and sizes are cut off.
				var rect = new Rectangle
				{
					X = (int) left,
					Y = (int) top,
					Width = (int) width,
					Height = (int) height
				};

				var bitmap = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

				using (var graphics = Graphics.FromImage(bitmap))
				{
					// This reads from the screen, so anything covering the element at that moment
					// is captured too.
					graphics.CopyFromScreen(rect.X, rect.Y, 0, 0, bitmap.Size, CopyPixelOperation.SourceCopy);
				}

				return bitmap;
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// An exception from a subscriber is swallowed, and it stops the later subscribers of a
		/// multicast handler from running.
		/// </summary>
		public static void Raise(this NotifyCollectionChangedEventHandler eventHandler, object  sender, NotifyCollectionChangedEventArgs e)
		{
			if (eventHandler != null)
			{
				try
				{
					eventHandler(sender, e);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Same as Raise, using the shared Reset args.
		/// </summary>
		public static void RaiseReset(this NotifyCollectionChangedEventHandler eventHandler, object sender)
		{
			if (eventHandler != null)
			{
				try
				{
					eventHandler(sender, resetNotifyCollectionChangedEventArgs);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Adds a <see cref="PropertyChangedEventHandler"/> for the specified <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		/// <param name="element">the object to track changes on</param>
		/// <param name="eventHandler">the <see cref="PropertyChangedEventHandler"/></param>
		public static IDisposable AddPropertyChangedHandler(this object element, PropertyChangedEventHandler eventHandler)
		{
			// Only the handler is checked. A null element, or one without INotifyPropertyChanged,
			// attaches nothing but still gets a token.
			Require.ArgumentNotNull(eventHandler, "eventHandler");

			if (element is INotifyPropertyChanged)
			{
				(element as INotifyPropertyChanged).PropertyChanged += eventHandler;
			}

			// Disposing the token removes this same handler from this element, so the caller must
			// keep the token in order to unsubscribe.
			return new DisposableToken(() => element.RemovePropertyChangedHandler(eventHandler));
		}

		/// <summary>
		/// Removes a <see cref="PropertyChangedEventHandler"/> for the specified <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		/// <param name="element">the object to track changes on</param>
		/// <param name="eventHandler">the <see cref="PropertyChangedEventHandler"/></param>
		public static void RemovePropertyChangedHandler(this object element, PropertyChangedEventHandler eventHandler)
		{
			Require.ArgumentNotNull(eventHandler, "eventHandler");

			if (element is INotifyPropertyChanged)
			{
				(element as INotifyPropertyChanged).PropertyChanged -= eventHandler;
			}
		}

		/// <summary>
		/// Adds a <see cref="NotifyCollectionChangedEventHandler"/> for the specified <see cref="INotifyCollectionChanged"/>.
		/// </summary>
		/// <param name="collection">the collection to track changes on</param>
		/// <param name="eventHandler">the <see cref="NotifyCollectionChangedEventHandler"/></param>
		public static IDisposable AddCollectionChangedHandler(this IEnumerable collection, NotifyCollectionChangedEventHandler eventHandler)
		{
			// A collection that raises no change events still gets a token, and disposing that
			// token then changes nothing.
			Require.ArgumentNotNull(eventHandler, "eventHandler");

			if (collection is INotifyCollectionChanged)
			{
				(collection as INotifyCollectionChanged).CollectionChanged += eventHandler;
			}

			return new DisposableToken(() => collection.RemoveCollectionChangedHandler(eventHandler));
		}

		public static void RemoveCollectionChangedHandler(this IEnumerable collection, NotifyCollectionChangedEventHandler eventHandler)
		{
			Require.ArgumentNotNull(eventHandler, "eventHandler");

			if (collection is INotifyCollectionChanged)
			{
				(collection as INotifyCollectionChanged).CollectionChanged -= eventHandler;
			}
		}

		/// <summary>
		/// Wraps collectionReset in a handler that ignores every action except Reset. The token
		/// detaches that wrapper, not collectionReset itself.
		/// </summary>
		public static IDisposable OnReset(this IEnumerable collection, Action collectionReset)
		{
			Require.ArgumentNotNull(collectionReset, "collectionReset");

			return collection.AddCollectionChangedHandler((s, e) =>
			{
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Reset:
						collectionReset();
						break;
				}
			});
		}

		public static IDisposable OnItemAdded(this IEnumerable collection, Action<object> itemAdded)
		{
			Require.ArgumentNotNull(itemAdded, "itemAdded");

			return collection.AddCollectionChangedHandler((s, e) =>
			{
				switch (e.Action)
				{
					// Replace counts as an add here and as a remove in OnItemRemoved, so a
					// replaced item is reported with its new value here and with its old value
					// there.
					case NotifyCollectionChangedAction.Add:
					case NotifyCollectionChangedAction.Replace:
						// NewItems holds every item of the change, so a batch add calls itemAdded
						// once per item, in order.
						foreach (var addedItem in e.NewItems)
						{
							itemAdded(addedItem);
						}
						break;
				}
			});
		}

		public static IDisposable OnItemAdded<T>(this IEnumerable<T> collection, Action<T> itemAdded)
		{
			Require.ArgumentNotNull(itemAdded, "itemAdded");

			return collection.AddCollectionChangedHandler((s, e) =>
			{
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
					case NotifyCollectionChangedAction.Replace:
						// Each item is cast to T, so an item of another type, or a null when T is
						// a value type, throws inside the handler.
						foreach (T addedItem in e.NewItems)
						{
							itemAdded(addedItem);
						}
						break;
				}
			});
		}

		public static IDisposable OnItemRemoved(this IEnumerable collection, Action<object> itemRemoved)
		{
			Require.ArgumentNotNull(itemRemoved, "itemRemoved");

			return collection.AddCollectionChangedHandler((s, e) =>
			{
				switch (e.Action)
				{
					// Mirrors OnItemAdded: items come from OldItems for both Remove and Replace.
					case NotifyCollectionChangedAction.Remove:
					case NotifyCollectionChangedAction.Replace:
						foreach (var removedItem in e.OldItems)
						{
							itemRemoved(removedItem);
						}
						break;
				}
			});
		}

		public static IDisposable OnItemRemoved<T>(this IEnumerable<T> collection, Action<T> itemRemoved)
		{
			Require.ArgumentNotNull(itemRemoved, "itemRemoved");

			return collection.AddCollectionChangedHandler((s, e) =>
			{
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Remove:
					case NotifyCollectionChangedAction.Replace:
						foreach (T removedItem in e.OldItems)
						{
							itemRemoved(removedItem);
						}
						break;
				}
			});
		}
	}
}
