/*
 * Declares the native calls behind the shell helpers. ShellExecuteEx runs a verb from a filled
 * ShellExecuteInfo, SHGetFileInfo fills a ShellFileInfo with an icon, icon index or type name,
 * SHGetImageList returns the system IImageList that icons are taken from by index, and DestroyIcon
 * frees icon handles. The enum values are the Win32 constants these calls expect.
 */
using System;
using System.Runtime.InteropServices;

namespace Tekla.WPF.Shell
{
	/// <summary>
	/// The shell32 and user32 calls Shell makes, with their flags and structures.
	/// </summary>
	internal static class NativeMethods
	{
		internal enum ShowCommand
		{
			Show = 5
		}

		[Flags]
		internal enum ExecuteFlags : uint
		{
			InvokeIDList = 0x0000000C
		}

		[Flags]
		internal enum FileAttributes : uint
		{
			Normal = 0x00000080
		}

		[Flags]
		internal enum FileInfoFlags : uint
		{
			Icon = 0x000000100,
			TypeName = 0x000000400,
			SysIconIndex = 0x000004000,
			SmallIcon = 0x000000001,
			/// <summary>
			/// Makes SHGetFileInfo use the attributes argument instead of reading the file, so the
			/// path need not exist.
			/// </summary>
			UseFileAttributes = 0x000000010
		}

		internal enum IconSize
		{
			Large = 0,
			Small = 1
		}

		internal enum ImageSize
		{
			ExtraLarge = 2,
			Jumbo = 4
		}

		/// <summary>
		/// SHELLEXECUTEINFO; the size field is filled in on construction.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal sealed class ShellExecuteInfo
		{
			/// <summary>
			/// This must stay the first field: ShellExecuteEx reads it as the structure size. The
			/// fields follow the native order, so reordering them breaks marshalling.
			/// </summary>
			private int size = Marshal.SizeOf(typeof(ShellExecuteInfo));
			public ExecuteFlags Flags;
			public IntPtr Window;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string Verb;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string File;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string Parameters;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string Directory;
			public ShowCommand Show;
			public IntPtr InstanceApplication;
			public IntPtr IDList;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string Class;
			public IntPtr ClassKey;
			public uint HotKey;
			public IntPtr IconOrMonitor;
			public IntPtr Process;
		}

		/// <summary>
		/// SHFILEINFO.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct ShellFileInfo
		{
			public static readonly uint Size = (uint)Marshal.SizeOf(typeof(ShellFileInfo));

			public IntPtr IconHandle;
			public int IconIndex;
			public uint Attributes;
			/// <summary>
			/// These fixed lengths match the native SHFILEINFO arrays, and with CharSet.Unicode
			/// they count UTF-16 characters.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string DisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string TypeName;
		}

		/// <summary>
		/// Because of SetLastError, Marshal.GetLastWin32Error gives the cause when this returns
		/// false.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool ShellExecuteEx([In, Out] ShellExecuteInfo executeInfo);

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		internal static extern IntPtr SHGetFileInfo(string path, FileAttributes attributes, ref ShellFileInfo fileInfo, uint fileInfoSize, FileInfoFlags flags);

		/// <summary>
		/// Imported by ordinal rather than by name.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "#727")]
		internal static extern int SHGetImageList(ImageSize imageList, ref Guid interfaceId, out IImageList result);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetForegroundWindow(IntPtr window);

		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool DestroyIcon(IntPtr icon);
	}
}
