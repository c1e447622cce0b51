/*
 * Checks that SAFSettings keeps values per app and user and loads an app's default user. Fresh
 * GUID values keep leftovers from earlier runs from passing an assertion.
 */
using System;
using Microsoft.VisualBasic;
using Xunit;

namespace Mellaria.SAF.Crystal
{
    public class SAFSettingsTests
    {
        [Fact]
        public void SavedValueIsReadBackForThatAppAndUserOnly()
        {
            string paper = Guid.NewGuid().ToString();
            SAFSettings settings = new SAFSettings();
            settings.App = "LibraryTests Values";
            settings["Paper"] = paper;

            // A second instance reading the value proves it was persisted, not kept in the object.
            SAFSettings again = new SAFSettings();
            again.App = "LibraryTests Values";
            Assert.Equal(paper, again["Paper"]);
            Assert.Equal("Letter", again["NeverSaved", "Letter"]);
            // Switching User hides the value saved under the first user.
            again.User = "Someone Else";
            Assert.Equal("none", again["Paper", "none"]);
        }

        [Fact]
        public void SettingAppLoadsItsDefaultUser()
        {
            string user = Guid.NewGuid().ToString();
            // Seeds the default user directly in the "Users" section under "Default", where
            // SAFSettings looks when App is set.
            Interaction.SaveSetting("LibraryTests Users", "Users", "Default", user);

            SAFSettings settings = new SAFSettings();
            settings.App = "LibraryTests Users";
            Assert.Equal(user, settings.User);
        }
    }
}
