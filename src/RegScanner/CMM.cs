/*
 * Static shared settings and helpers: a list of ExcludeItem entries and a media option that starts
 * as true.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace RegScanner
{
	internal class CMM
	{
		public static List<ExcludeItem> arrayExcludeList = new List<ExcludeItem>();

		private static bool m_OptionsRemMedia = true;

		public static bool OptionsRemMedia
		{
			get
			{
				return m_OptionsRemMedia;
			}
			set
			{
				m_OptionsRemMedia = value;
			}
		}

		public static bool IsOnIgnoreList(string strFileName)
		{
			return false;
		}

		public static void LaunchURI(string WebAddress)
		{
			// Form.ActiveForm can be null when no form of this application has focus, and the help
			// is then opened without a parent.
			Help.ShowHelp(Form.ActiveForm, WebAddress);
		}

		public static void StoreInvalidKey(string strInvalidFile, string strRegKeyName, string strFilePath)
		{
		}

		public CMM()
		{
		}
	}
}
