/*
 * Exposes four COM-callable methods that forward file-property and configuration requests to
 * AsposeLibrary.Main, returning data through ref strings and an int status. The two property
 * readers clear their outputs first and swallow any exception, so a failed read reaches the caller
 * as an empty string. The config methods catch nothing and always return 0.
 */
using System;
using System.Runtime.InteropServices;
using AsposeLibrary;

namespace NetSMInterfsCom
{
    /// <summary>
    ///  GUID and interface of an exported class
    /// </summary>
    [Guid("CCE246A5-AAC1-4FA3-9979-12D14A9A7204")]
    [ComVisible(true)]
    public interface NetSMInterface
    {
        int NetSM_GetCustomPropValue(String fileName, ref String strPropValue);

        int NetSM_GetCustomProperties(String fileName, ref String strSmFileGuid, ref String strSMLevelID, ref String strSMLimitValue);

        int NetSM_GetConfigVersion(ref String strPropValue);

        int NetSM_WriteConfigFile(String strPropValue);
    }

    /// <summary>
    ///  A class exported to COM
    /// </summary>
    [Guid("2CBA7041-106E-4FDA-9CD2-FF506EA87CD7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class SMInterfsGui : NetSMInterface
    {
        public int NetSM_GetCustomPropValue(String fileName, ref String strPropValue)
        {
            // Cleared before the call so a thrown exception still leaves an empty string; the
            // method returns 0 whether or not the read succeeded.
            strPropValue = "";
            try
            {
                strPropValue = AsposeLibrary.Main.GetCustomProperties(fileName);
                if( null == strPropValue)
                {
                    strPropValue = "";
                }
            }
            catch (Exception)
            {

            }
            return 0;
        }

        public int NetSM_GetCustomProperties(String fileName, ref String strSmFileGuid, ref String strSMLevelID, ref String strSMLimitValue)
        {
            strSmFileGuid = "";
            strSMLevelID = "";
            strSMLimitValue = "";
            string strPropValue = "";

            try
            {
                strPropValue = AsposeLibrary.Main.GetCustomProperties(fileName);
                if (null == strPropValue)
                {
                    strPropValue = "";
                }
            }
            catch (Exception)
            {

            }

            // Status 1 covers a null result, an empty result and a caught exception alike.
            if (strPropValue.Length == 0)
            {
                return 1;
            }

            string[] result = strPropValue.Split('|');
            // Needs exactly three fields: "abc|2|100" passes, while "a|b" or a first field over 40
            // characters returns 2 with all outputs left empty.
            if (3 != result.Length || result[0].Length > 40 || result[1].Length > 10 || result[2].Length > 10)
            {
                return 2;
            }

            strSmFileGuid = result[0];
            strSMLevelID = result[1];
            strSMLimitValue = result[2];

            return 0;
        }

        public int NetSM_GetConfigVersion(ref String strConfigVersion)
        {
            // Any exception from the library reaches the COM caller here, and a null result is
            // passed on unchanged.
            strConfigVersion = AsposeLibrary.Main.GetConfigVersion();
            return 0;
        }

        public int NetSM_WriteConfigFile(String strConfigData)
        {
            // Always returns 0; a failed write shows only as an exception.
            AsposeLibrary.Main.WriteConfigFile(strConfigData);
            return 0;
        }
    }
}
