/*
 * Reads and writes string settings through the Visual Basic GetSetting and SaveSetting store,
 * grouped by application name and a per-user section. The constructor sets the application name
 * and loads the current user from the Default key of its Users section, which falls back to
 * "Default".
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace Mellaria.SAF.Crystal
{
    internal class SAFSettings
    {
        private string varUser;
        private string varApp;

        public string App
        {
            get
            {
                return varApp;
            }
            set
            {
                varApp = value;
                // Changing the application reloads the user from that application's Users section,
                // replacing any user set before.
                varUser = Interaction.GetSetting(varApp, "Users", "Default", "Default");
            }
        }

        public string User
        {
            get
            {
                return varUser;
            }
            set
            {
                varUser = value;
            }
        }

        [IndexerName("Value")]
        public string this[string sKey, string vDefault = ""]
        {
            get
            {
                // Looks up sKey in the section named by the current user and returns vDefault when
                // the key is absent.
                return Interaction.GetSetting(varApp, varUser, sKey, vDefault);
            }
            set
            {
                Interaction.SaveSetting(varApp, varUser, sKey, value);
            }
        }

        private void Class_Initialize_Renamed()
        {
            varApp = "Mellaria SAF 6.0";
            varUser = Interaction.GetSetting(varApp, "Users", "Default", "Default");
        }

        public SAFSettings()
        {
            Class_Initialize_Renamed();
        }
    }
}
