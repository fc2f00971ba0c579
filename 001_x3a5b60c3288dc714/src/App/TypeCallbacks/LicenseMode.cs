/*
 * Three values numbered 0 to 2; Default and Normal both name 0, so ToString on 0 may give any of
 * its names.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.TypeCallbacks
{
	public enum LicenseMode
	{
		Value0,
		Value1,
		Value2,
		Default = Value0, Normal = Value0, Running = Value1, Canceled = Value2
	}
}
