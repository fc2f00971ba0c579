/*
 * Serializable struct of three ints (Rows, Columns, Level) plus Start, End and Source fields;
 * assigning it copies every field.
 */
using System;

namespace App.TypeCallbacks
{
	[Serializable]
	public struct LayoutRecord
	{
		public int Rows;

		public int Columns;

		public int Level;

		public LayoutEnd Start;

		public LayoutEnd End;

		public LayoutSource Source;
	}
}
