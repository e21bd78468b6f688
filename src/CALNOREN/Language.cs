/*
 * Looks up UI strings by tag. Each method reads from one resource class under language.en, one per
 * form or user control plus a shared Common set. All of them call ResourceManager.GetString, which
 * resolves against the current UI culture and returns null when the tag is missing. Callers such
 * as BackupItem pass either a control's Name or a fixed key.
 */
namespace CALNOREN
{
    public static class Language
    {
        #region Tool Language
        
        internal static string GetStringOptimizUC(string strLanTag)
        {
            return language.en.OptimizUC.ResourceManager.GetString(strLanTag);
        }
    
        internal static string GetStringScanUC(string strLanTag)
        {
            return language.en.ScanUC.ResourceManager.GetString(strLanTag);
        }
        
        internal static string GetStringOverviewUC(string strLanTag)
        {
            return language.en.OverviewUC.ResourceManager.GetString(strLanTag);
        }
        
        internal static string GetStringCleanRegRubbishForm(string strLanTag)
        {
            return language.en.CleanRegRubbishForm.ResourceManager.GetString(strLanTag);
        }
        
        /// <summary>
        /// Used by BackupItem for the restore button caption and for the delete confirmation text
        /// and title.
        /// </summary>
        internal static string GetStringBackupUC(string strLanTag)
        {
            return language.en.BackupUC.ResourceManager.GetString(strLanTag);
        }
    
        internal static string GetStringMainForm(string strLanTag)
        {
            return language.en.MainForm.ResourceManager.GetString(strLanTag);
        }
        
        internal static string GetStringOptionForm(string strLanTag)
        {
            return language.en.OptionForm.ResourceManager.GetString(strLanTag);
        }
    
        internal static string GetStringRegisterForm(string strLanTag)
        {
            return language.en.RegisterForm.ResourceManager.GetString(strLanTag);
        }

        internal static string GetStringCommon(string strLanTag)
        {
            return language.en.Common.ResourceManager.GetString(strLanTag);
        }
        
        internal static string GetStringRegisterInfoForm(string strLanTag)
        {
            return language.en.RegisterInfoForm.ResourceManager.GetString(strLanTag);
        }
        #endregion
    }
}
