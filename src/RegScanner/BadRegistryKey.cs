/*
 * Records registry problems as five parallel string lists: each Add call appends one entry to
 * every list and bumps a counter, so the same index across the lists describes one finding. The
 * list properties return the live lists, not copies.
 */
using System.Collections.Generic;
using ScannerSectionType = RegScanner.Scanner.ScannerSectionType;

namespace RegScanner
{
    public class BadRegistryKey
    {
        /// <summary>
        /// Element i of this list and of the other four lists belongs to the same entry.
        /// </summary>
        private List<string> m_ProblemList;
        private List<string> m_RegPathList;
        private List<string> m_BaseKeyList;
        private List<string> m_SubKeyList;
        private List<string> m_ValueNameList;
        public int m_Count;
        private ScannerSectionType m_ScannerSectionType;
        private string m_SectionName;
        
        public ScannerSectionType ScannerSectionType
        {
            get { return m_ScannerSectionType; }
        }

        public string GetSectionName
        {
            get { return m_SectionName; }
        }

        public int Count
        {
            get { return m_Count; }
        }

        public List<string> ProblemList
        {
            get { return m_ProblemList; }
        }

        public List<string> RegPathList
        {
            get { return m_RegPathList; }
        }

        public List<string> BaseKeyList
        {
            get { return m_BaseKeyList; }
        }

        public List<string> SubKeyList
        {
            get { return m_SubKeyList; }
        }

        public List<string> ValueNameList
        {
            get { return m_ValueNameList; }
        }

        /// <summary>
        /// The lists are created here so that Add can append right away; m_Count starts at zero.
        /// </summary>
        public BadRegistryKey()
        { 
            m_ProblemList  = new List<string>();
            m_RegPathList  = new List<string>();
            m_BaseKeyList  = new List<string>();
            m_SubKeyList   = new List<string>();
            m_ValueNameList = new List<string>();
        }

        /// <summary>
        /// Null or repeated arguments are stored as given; for example, two calls leave each list
        /// with two elements and Count at 2.
        /// </summary>
        public void Add(string strProblem, string strRegPath, string strBaseKey, string strSubKey, string strValueName)
        {
            m_ProblemList.Add(strProblem);
            m_RegPathList.Add(strRegPath);
            m_BaseKeyList.Add(strBaseKey);
            m_SubKeyList.Add(strSubKey);
            m_ValueNameList.Add(strValueName);
            m_Count++;
        }
    }
}
