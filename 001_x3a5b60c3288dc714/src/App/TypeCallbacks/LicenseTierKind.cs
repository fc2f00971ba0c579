/*
 * Three values numbered 0 to 2, with Default naming 0, the value an unset field holds.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.TypeCallbacks
{
	public enum LicenseTierKind
	{
		Value0,
		Value1,
		Value2,
		Default = Value0
	}
}
