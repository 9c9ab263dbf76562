using System;
using System.Runtime.InteropServices;

namespace Tekla.WPF.Shell
{
	/// <summary>
	/// The shell's image list. Only GetIcon is called; the methods before it hold their places in
	/// the COM vtable.
	/// </summary>
	[ComImport]
	[Guid("46EB5926-582E-4017-9FDF-E8998DAA0950")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IImageList
	{
		[PreserveSig] int Add(IntPtr image, IntPtr mask, ref int index);
		[PreserveSig] int ReplaceIcon(int i, IntPtr icon, ref int index);
		[PreserveSig] int SetOverlayImage(int image, int overlay);
		[PreserveSig] int Replace(int i, IntPtr image, IntPtr mask);
		[PreserveSig] int AddMasked(IntPtr image, int mask, ref int index);
		[PreserveSig] int Draw(IntPtr drawParameters);
		[PreserveSig] int Remove(int i);

		[PreserveSig]
		int GetIcon(int i, int flags, out IntPtr icon);
	}
}
