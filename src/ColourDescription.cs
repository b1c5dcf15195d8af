/*
 * Pairs a System.Drawing colour with a text label and defines equality over both, so instances can
 * be compared or used as hash keys. The colour must match exactly, while the label is matched
 * loosely.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace TELBEVAN
{
	public class ColourDescription : IEquatable<ColourDescription>
	{
		private Color _Colour;

		private string _Description;

		public Color Colour
		{
			get
			{
				return _Colour;
			}
			set
			{
				_Colour = value;
			}
		}

		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				_Description = value;
			}
		}

		public ColourDescription(Color col, string descr)
		{
			Colour = col;
			Description = descr;
		}

		public override bool Equals(object obj)
		{
			return ((IEquatable<ColourDescription>)this).Equals(obj as ColourDescription);
		}

		/// <summary>
		/// Only the colour is hashed, as descriptions that differ in case or width still compare
		/// equal.
		/// </summary>
		public override int GetHashCode()
		{
			return Colour.GetHashCode();
		}

		bool IEquatable<ColourDescription>.Equals(ColourDescription other)
		{
			// Null descriptions count as empty. The text check uses the current culture and
			// ignores case, kana type and width, so the result can depend on the thread's culture.
			return other != null && Colour == other.Colour && string.Compare(Description ?? string.Empty, other.Description ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0;
		}
	}
}
