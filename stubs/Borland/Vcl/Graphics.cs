// Stand-in for the VCL.NET runtime (Borland.Vcl): colours, fonts, brushes, canvases and bitmaps
// over System.Drawing, and TIniFile over a plain .ini file.
using System;
using System.Collections.Generic;
using System.Drawing;
using SD = System.Drawing;
using System.IO;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	/// <summary>VCL colours: $00BBGGRR, or $800000nn for the system colour nn.</summary>
	public enum TColor
	{
		clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080,
		clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080,
		clSilver = 0xC0C0C0, clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF,
		clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00, clWhite = 0xFFFFFF,
		clMoneyGreen = 0xC0DCC0, clSkyBlue = 0xF0CAA6, clCream = 0xF0FBFF,
		clWindow = unchecked((int)0x80000005), clWindowText = unchecked((int)0x80000008),
		clHighlight = unchecked((int)0x8000000D), clHighlightText = unchecked((int)0x8000000E),
		clBtnFace = unchecked((int)0x8000000F), clGrayText = unchecked((int)0x80000011),
		clBtnText = unchecked((int)0x80000012), clInfoText = unchecked((int)0x80000017),
		clInfoBk = unchecked((int)0x80000018),
	}

	public enum TPixelFormat { pfDevice, pf1bit, pf4bit, pf8bit, pf15bit, pf16bit, pf24bit, pf32bit, pfCustom }

	public static class ColorConv
	{
		// Win32 system colour indexes 0..24 in their order.
		static readonly Color[] system =
		{
			SystemColors.ScrollBar, SystemColors.Desktop, SystemColors.ActiveCaption, SystemColors.InactiveCaption,
			SystemColors.Menu, SystemColors.Window, SystemColors.WindowFrame, SystemColors.MenuText,
			SystemColors.WindowText, SystemColors.ActiveCaptionText, SystemColors.ActiveBorder, SystemColors.InactiveBorder,
			SystemColors.AppWorkspace, SystemColors.Highlight, SystemColors.HighlightText, SystemColors.Control,
			SystemColors.ControlDark, SystemColors.GrayText, SystemColors.ControlText, SystemColors.InactiveCaptionText,
			SystemColors.ControlLightLight, SystemColors.ControlDarkDark, SystemColors.ControlLight, SystemColors.InfoText,
			SystemColors.Info,
		};

		public static Color ToColor(TColor c)
		{
			int v = (int)c;
			// Only system colour indexes 0 to 24 are looked up. A $80000000 colour with a higher
			// index, such as the hot-light colour (26), falls through to its low 24 bits and comes
			// out near black, whereas VCL asks Windows for every system colour.
			if ((v & 0xFF000000) == 0x80000000 && (v & 0xFF) < system.Length) return system[v & 0xFF];
			return ColorTranslator.FromWin32(v & 0xFFFFFF);
		}
	}

	public class TFont
	{
		readonly Action<Color> apply;
		TColor color = TColor.clWindowText;
		public TFont(Action<Color> apply) { this.apply = apply; }
		public TColor Color { get { return color; } set { color = value; apply?.Invoke(ColorConv.ToColor(value)); } }
	}

	public class TBrush
	{
		public TColor Color = TColor.clWhite;
	}

	public struct TRect
	{
		public int Left, Top, Right, Bottom;
		public TRect(Rectangle r) { Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom; }
	}

	/// <summary>Draws on the Graphics it is given (a bitmap's, or an owner-drawn control's while it paints).</summary>
	public class TCanvas
	{
		static uint lastHandle;
		public SD.Graphics Graphics;
		public Font DrawFont = WF.Control.DefaultFont;
		public readonly TBrush Brush = new TBrush();
		public readonly TFont Font = new TFont(null);

		/// <summary>A device-context number for the Win32 stand-ins; it names this canvas only.</summary>
		public uint Handle { get; } = ++lastHandle;

		public int TextWidth(string Text) { return WF.TextRenderer.MeasureText(Text, DrawFont).Width; }
		public int TextHeight(string Text) { return WF.TextRenderer.MeasureText(Text, DrawFont).Height; }

		public void FillRect(TRect Rect)
		{
			using (var b = new SolidBrush(ColorConv.ToColor(Brush.Color)))
				Graphics.FillRectangle(b, Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
		}

		public void TextOut(int X, int Y, string Text)
		{
			WF.TextRenderer.DrawText(Graphics, Text, DrawFont, new Point(X, Y), ColorConv.ToColor(Font.Color));
		}
	}

	/// <summary>A bitmap in memory; SaveToFile writes a real .bmp file.</summary>
	public class TBitmap
	{
		Bitmap bitmap = new Bitmap(1, 1, SD.Imaging.PixelFormat.Format24bppRgb);
		public readonly TCanvas Canvas = new TCanvas();
		public TPixelFormat PixelFormat { get; set; } = TPixelFormat.pf24bit;
		public bool Modified { get; set; }

		public TBitmap() { Canvas.Graphics = SD.Graphics.FromImage(bitmap); }

		public int Width { get { return bitmap.Width; } set { Resize(value, bitmap.Height); } }
		public int Height { get { return bitmap.Height; } set { Resize(bitmap.Width, value); } }

		void Resize(int w, int h)
		{
			var b = new Bitmap(Math.Max(w, 1), Math.Max(h, 1), SD.Imaging.PixelFormat.Format24bppRgb);
			using (var g = SD.Graphics.FromImage(b)) { g.Clear(Color.White); g.DrawImage(bitmap, 0, 0); }
			Free();
			bitmap = b;
			Canvas.Graphics = SD.Graphics.FromImage(bitmap);
		}

		public void SaveToFile(string FileName) { bitmap.Save(FileName, SD.Imaging.ImageFormat.Bmp); }

		public void Free() { Canvas.Graphics?.Dispose(); bitmap.Dispose(); }
	}

	public class TCustomIniFile
	{
		public readonly string FileName;
		public TCustomIniFile(string FileName) { this.FileName = FileName; }
		public void Free() { }
	}

	/// <summary>An .ini file read as it stands on disk: [Section] and Key=Value lines.</summary>
	public class TIniFile : TCustomIniFile
	{
		public TIniFile(string FileName) : base(FileName) { }

		/// <summary>
		/// Each call reads the file from disk again and returns the value of the first matching
		/// key, with only surrounding blanks trimmed. The Windows profile functions that VCL's
		/// TIniFile uses also drop quotation marks that enclose the value.
		/// </summary>
		public string ReadString(string Section, string Ident, string Default)
		{
			if (!File.Exists(FileName)) return Default;
			bool inSection = false;
			foreach (var raw in File.ReadAllLines(FileName))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
					inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
				else if (inSection && line.IndexOf('=') > 0
					&& string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Ident, StringComparison.OrdinalIgnoreCase))
					return line.Substring(line.IndexOf('=') + 1).Trim();
			}
			return Default;
		}
	}
}
