/*
 * Wraps Windows shell calls: opening a file with a verb, looking up a file type's description,
 * fetching file icons as WPF images in four size classes, and focusing a popup's window. An icon
 * request picks a size class from the requested pixel size, then looks in that class's dictionary
 * cache. The key is the file extension, with the size added for the jumbo class. The .exe and .ico
 * files skip the cache and are built each time. Icons come from SHGetFileInfo or from the system
 * image lists, with Icon.ExtractAssociatedIcon as the fallback. Native handles are copied into
 * managed icons and then destroyed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Color = System.Drawing.Color;

namespace Tekla.WPF.Shell
{
	public static class Shell
	{
		/// <summary>
		/// Hands the file and verb to ShellExecuteEx, with the window shown and the InvokeIDList
		/// flag set.
		/// </summary>
		public static void Execute(string fileName, string verb)
		{
			var shellExecuteInfo = new NativeMethods.ShellExecuteInfo
			{
				File = fileName,
				Verb = verb,
				Show = NativeMethods.ShowCommand.Show,
				Flags = NativeMethods.ExecuteFlags.InvokeIDList
			};

			NativeMethods.ShellExecuteEx(shellExecuteInfo);
		}

		/// <summary>
		/// Same launch, with a working directory.
		/// </summary>
		public static void Execute(string fileName, string verb, string directory)
		{
			var shellExecuteInfo = new NativeMethods.ShellExecuteInfo
			{
				File = fileName,
				Verb = verb,
				Show = NativeMethods.ShowCommand.Show,
				Directory = directory,
				Flags = NativeMethods.ExecuteFlags.InvokeIDList
			};

			NativeMethods.ShellExecuteEx(shellExecuteInfo);
		}

		/// <summary>
		/// Same launch, with a working directory and a parameter string.
		/// </summary>
		public static void Execute(string fileName, string verb, string directory, string parameters)
		{
			var shellExecuteInfo = new NativeMethods.ShellExecuteInfo
			{
				File = fileName,
				Verb = verb,
				Show = NativeMethods.ShowCommand.Show,
				Directory = directory,
				Parameters = parameters,
				Flags = NativeMethods.ExecuteFlags.InvokeIDList
			};

			NativeMethods.ShellExecuteEx(shellExecuteInfo);
		}

		public static string GetFileExtensionDescription(string fileExtension)
		{
			var shellInfo = new NativeMethods.ShellFileInfo();

			// The shell answers from the extension alone, since UseFileAttributes is passed. A zero
			// return means no description, which gives an empty string.
			if (NativeMethods.SHGetFileInfo(fileExtension,
					(NativeMethods.FileAttributes) 0, ref shellInfo,
					NativeMethods.ShellFileInfo.Size, NativeMethods.FileInfoFlags.TypeName |
					NativeMethods.FileInfoFlags.UseFileAttributes) == new IntPtr())
			{
				return string.Empty;
			}

			// A null type name becomes empty, and surrounding whitespace is trimmed.
			return (shellInfo.TypeName ?? string.Empty).Trim();
		}

		public static BitmapSource GetFileIcon(string path, int size)
		{
			// Picks the smallest size class whose DefaultIconSize width covers the size. For
			// example, a size equal to the Medium width uses the large shell icon. Anything above
			// the Large width takes the jumbo path, which keys its cache by size too.
			if (size <= DefaultIconSize.Small.Width)
			{
				return GetSmallFileIcon(path);
			}

			if (size <= DefaultIconSize.Medium.Width)
			{
				return GetLargeFileIcon(path);
			}

			if (size <= DefaultIconSize.Large.Width)
			{
				return GetExtraLargeFileIcon(path);
			}

			return GetJumboFileIcon(path, size);
		}

		/// <summary>
		/// Each cache maps an extension to its image for one size class.
		/// </summary>
		private static readonly Dictionary<string, BitmapSource> smallIconCache = new Dictionary<string, BitmapSource>();

		private static BitmapSource GetSmallFileIcon(string path)
		{
			return smallIconCache.GetFromCache(path, p =>
				{
					using (Icon icon = GetIcon(p, NativeMethods.IconSize.Small))
					{
						using (Bitmap bitmap = icon.ToBitmap())
						{
							return bitmap.ToBitmapSource();
						}
					}
				});
		}

		private static readonly Dictionary<string, BitmapSource> largeIconCache = new Dictionary<string, BitmapSource>();

		private static BitmapSource GetLargeFileIcon(string path)
		{
			return largeIconCache.GetFromCache(path, p =>
				{
					using (Icon icon = GetIcon(p, NativeMethods.IconSize.Large))
					{
						using (Bitmap bitmap = icon.ToBitmap())
						{
							return bitmap.ToBitmapSource();
						}
					}
				});
		}

		private static readonly Dictionary<string, BitmapSource> extraLargeIconCache = new Dictionary<string, BitmapSource>();

		private static BitmapSource GetExtraLargeFileIcon(string path)
		{
			return extraLargeIconCache.GetFromCache(path, p =>
				{
					using (Icon icon = GetExtraLargeIcon(p))
					{
						using (Bitmap bitmap = icon.ToBitmap())
						{
							return bitmap.ToBitmapSource();
						}
					}
				});
		}

		private static readonly Dictionary<string, BitmapSource> jumboIconCache = new Dictionary<string, BitmapSource>();

		private static BitmapSource GetJumboFileIcon(string path, int size)
		{
			return jumboIconCache.GetFromCache(path, size, (p, s) =>
			{
				using (Icon icon = GetJumboIcon(p))
				{
					using (Bitmap bitmap = icon.ToBitmap())
					{
						// A fully transparent centre pixel is taken to mean there is no real jumbo
						// image, so the extra-large icon is used instead and is cached under the
						// jumbo key.
						if (bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2) == Color.FromArgb(0, 0, 0, 0))
						{
							return GetExtraLargeFileIcon(p);
						}

						return bitmap.ToBitmapSource();
					}
				}
			});
		}

		private static Icon GetIcon(string path, NativeMethods.IconSize size)
		{
			var flags = NativeMethods.FileInfoFlags.Icon;

			switch (size)
			{
				case NativeMethods.IconSize.Small:
					flags |= NativeMethods.FileInfoFlags.SmallIcon;
					break;

				case NativeMethods.IconSize.Large:
					break;
			}

			// A path without a colon, such as a bare extension or a relative name, is treated as a
			// file type only, so no file needs to exist.
			if (!path.Contains(":"))
			{
				flags |= NativeMethods.FileInfoFlags.UseFileAttributes;
			}

			var shellInfo = new NativeMethods.ShellFileInfo();

			if (NativeMethods.SHGetFileInfo(path,
					(NativeMethods.FileAttributes) 0, ref shellInfo,
					NativeMethods.ShellFileInfo.Size, flags) == new IntPtr())
			{
				// When the shell returns nothing, the icon is read from the file itself, which
				// then has to exist.
				return Icon.ExtractAssociatedIcon(path);
			}

			return TakeIcon(shellInfo.IconHandle);
		}

		private static BitmapSource GetFromCache(this Dictionary<string, BitmapSource> cache, string path, Func<string, BitmapSource> create)
		{
			// The .exe and .ico files carry their own icons, so each is built every time. Other
			// paths share one image per extension, so a.txt and b.txt both use the key ".txt".
			// Keys are case-sensitive, so ".TXT" gets its own entry.
			if (path.EndsWith(".exe", StringComparison.InvariantCultureIgnoreCase) || path.EndsWith(".ico", StringComparison.InvariantCultureIgnoreCase))
			{
				return create(path);
			}

			string extension = Path.GetExtension(path);
			BitmapSource iconImage;
			if (!cache.TryGetValue(extension, out iconImage))
			{
				cache.Add(extension, iconImage = create(path));
			}

			return iconImage;
		}

		private static BitmapSource GetFromCache<TSize>(this Dictionary<string, BitmapSource> cache, string path, TSize size, Func<string, TSize, BitmapSource> create)
		{
			if (path.EndsWith(".exe", StringComparison.InvariantCultureIgnoreCase) || path.EndsWith(".ico", StringComparison.InvariantCultureIgnoreCase))
			{
				return create(path, size);
			}

			// The key joins extension and size, for example ".txt+256".
			string key = string.Format("{0}+{1}", Path.GetExtension(path), size);
			BitmapSource iconImage;
			if (!cache.TryGetValue(key, out iconImage))
			{
				cache.Add(key, iconImage = create(path, size));
			}

			return iconImage;
		}

		/// <summary>
		/// The system image list is fetched on first use and kept for the life of the process.
		/// </summary>
		private static IImageList extraLargeIcons;

		private static Icon GetExtraLargeIcon(string path)
		{
			// The image list is used from OS version 5.1 on. Older systems use the large
			// SHGetFileInfo icon instead.
			if (Environment.OSVersion.Version >= new Version(5, 1))
			{
				if (extraLargeIcons == null)
				{
					extraLargeIcons = GetImageList(NativeMethods.ImageSize.ExtraLarge);
				}

				return GetIcon(extraLargeIcons, path);
			}

			return GetIcon(path, NativeMethods.IconSize.Large);
		}

		private static IImageList jumboIcons;

		private static Icon GetJumboIcon(string path)
		{
			// The jumbo list is used from major version 6 on. Older systems fall back to the
			// extra-large path.
			if (Environment.OSVersion.Version.Major >= 6)
			{
				if (jumboIcons == null)
				{
					jumboIcons = GetImageList(NativeMethods.ImageSize.Jumbo);
				}

				return GetIcon(jumboIcons, path);
			}

			return GetExtraLargeIcon(path);
		}

		private static IImageList GetImageList(NativeMethods.ImageSize imageSize)
		{
			IImageList imageList;
			// The image list is requested through the IImageList interface GUID.
			var id = typeof(IImageList).GUID;
			NativeMethods.SHGetImageList(imageSize, ref id, out imageList);
			return imageList;
		}

		private static Icon GetIcon(this IImageList imageList, string path)
		{
			var shellInfo = new NativeMethods.ShellFileInfo();

			IntPtr hIcon;
			// SysIconIndex with UseFileAttributes and Normal attributes gets the list index from
			// the file type alone. The icon is then drawn from the list, and if either step fails,
			// ExtractAssociatedIcon is used.
			if (NativeMethods.SHGetFileInfo(path,
					NativeMethods.FileAttributes.Normal, ref shellInfo,
					NativeMethods.ShellFileInfo.Size, NativeMethods.FileInfoFlags.SysIconIndex |
					NativeMethods.FileInfoFlags.UseFileAttributes) != new IntPtr() &&
					imageList.GetIcon(shellInfo.IconIndex, 1, out hIcon) == 0)
			{
				return TakeIcon(hIcon);
			}

			return Icon.ExtractAssociatedIcon(path);
		}

		/// <summary>
		/// An icon made from a handle doesn't own it: the icon returned owns a copy, and the handle is
		/// destroyed.
		/// </summary>
		private static Icon TakeIcon(IntPtr hIcon)
		{
			using (Icon icon = Icon.FromHandle(hIcon))
			{
				Icon copy = (Icon) icon.Clone();
				// The clone must come before DestroyIcon, because the icon from FromHandle still
				// uses that handle.
				NativeMethods.DestroyIcon(hIcon);
				return copy;
			}
		}

		/// <summary>
		/// Sets the focus to the supplied <see cref="Popup"/>.
		/// </summary>
		/// <param name="popup">The popup to set focus to.</param>
		public static void SetFocusToPopup(Popup popup)
		{
			// The cast expects an HwndSource. A child not connected to a presentation source gives
			// null, and then nothing happens.
			var popupSource = (HwndSource) PresentationSource.FromVisual(popup.Child);
			if (popupSource != null)
			{
				NativeMethods.SetForegroundWindow(popupSource.Handle);
			}
		}
	}
}
