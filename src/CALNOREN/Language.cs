using System.Runtime.CompilerServices;
using CALNOREN.language.en;

namespace CALNOREN
{
    /// <summary>
    /// Each method reads one form's English resource table. ResourceManager.GetString uses the
    /// current UI culture and returns null for a tag it does not hold.
    /// </summary>
    public static class Language
    {
        #region Tool Language
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringOptimizUC(string strLanTag)
        {
            return OptimizUC.ResourceManager.GetString(strLanTag);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringScanUC(string strLanTag)
        {
            return ScanUC.ResourceManager.GetString(strLanTag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringOverviewUC(string strLanTag)
        {
            return OverviewUC.ResourceManager.GetString(strLanTag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringCleanRegRubbishForm(string strLanTag)
        {
            return CleanRegRubbishForm.ResourceManager.GetString(strLanTag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringBackupUC(string strLanTag)
        {
            // Callers pass control names such as "btnRestore" as tags, so renaming a control
            // changes its lookup key.
            return BackupUC.ResourceManager.GetString(strLanTag);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringMainForm(string strLanTag)
        {
            return MainForm.ResourceManager.GetString(strLanTag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringOptionForm(string strLanTag)
        {
            return OptionForm.ResourceManager.GetString(strLanTag);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringRegisterForm(string strLanTag)
        {
            return RegisterForm.ResourceManager.GetString(strLanTag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringCommon(string strLanTag)
        {
            // Holds strings shared across forms rather than tied to one of them.
            return Common.ResourceManager.GetString(strLanTag);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringRegisterInfoForm(string strLanTag)
        {
            return RegisterInfoForm.ResourceManager.GetString(strLanTag);
        }
        #endregion
    }
}
