/*
 * Holds a string field set from l.Ygi2Fh0hm and a method that takes an email and a code and
 * returns a bool.
 */
using System.Windows.Forms;
using RegScanner;
using ECo8dAxFuP8Y8VDWW5;
using System.Runtime.CompilerServices;

namespace CALNOREN
{
	internal class RegNow
	{
		private string ss = ECo8dAxFuP8Y8VDWW5.l.Ygi2Fh0hm(16196);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RegNow()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ValidateRegCode(string strEmail, string strCode)
		{
			bool result = false;
			return result;
		}
	}
}
