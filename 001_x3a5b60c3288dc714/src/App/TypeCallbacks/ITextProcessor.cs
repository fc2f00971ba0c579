/*
 * Contract with three members: Log takes a message, Reset takes nothing, and Translate maps one
 * string to another.
 */
namespace App.TypeCallbacks
{
	public interface ITextProcessor
	{
		void Log(string message);

		void Reset();

		string Translate(string text);
	}
}
