/*
 * Checks the state FrmMain opens in and two actions on it. Both pages must be children of Main,
 * the device must be online, and the texts must come from the language of the test settings.
 * Pressing a channel row loads that channel's values into Frm002 and Frm003, and the reset button
 * of Frm002 changes settings only when answered Yes.
 */
using System.Windows.Forms;
using AppControl;
using NUnit.Framework;

namespace AppClient.Tests
{
    [TestFixture]
    public class StartTests : PageTest
    {
        [Test]
        public void MainOpensWithBothPagesOnlineAndInTheSettingsLanguage()
        {
            Assert.AreSame(Main, F2.Parent);
            Assert.AreSame(Main, F3.Parent);
            Assert.IsTrue(Dev.Online);
            // Language zh in the test settings.
            Assert.AreEqual("旁路", Find<MyLable>(F2, "myLable1").Text);
            Assert.AreEqual("增益", Find<SelectButton>(F3, "btn_Gain").Text);
            Assert.AreEqual("主音量", Find<LevelBar>(F3, "Main").Text);
        }

        [Test]
        public void PressingARowShowsThatChannelOnEveryPage()
        {
            Dev.PeqList["Out2"][4].Peq.Gain = 5.5f;
            Mouse(Find<ChControl>(Main, "Out2"), "OnMouseDown", 5, 5);
            Assert.AreEqual("Out2", F2.Chn);
            Assert.AreEqual(5.5f, Find<EqControl>(F2, "eqc_4").Gain);
            // Output index 2 gets the title CH 3, so the title counts from one.
            Assert.AreEqual("CH 3", Find<EqualizerList>(F2, "Eq").Text);
            Assert.AreEqual(500u, Find<HlpControl>(F3, "hlp_H").Value);
            Assert.AreEqual(4000u, Find<HlpControl>(F3, "hlp_L").Value);
        }

        [Test]
        public void ResetAnsweredNoChangesNothingAndYesRestoresTheDefaults()
        {
            EqControl eqc = Find<EqControl>(F2, "eqc_3");
            Dev.PeqList["Out0"][3].Peq.Gain = 4f;
            MyImageButton reset = Find<MyImageButton>(F2, "btn_Reset");
            // No leaves the band gain at 4. Yes sets it to 0 in both the model and the control and
            // sends 31 frames.
            StringAssert.Contains("复位", Answer(DialogResult.No, () => Click(reset)));
            Assert.AreEqual(4f, Dev.PeqList["Out0"][3].Peq.Gain);
            Answer(DialogResult.Yes, () => Click(reset));
            Assert.AreEqual(0f, Dev.PeqList["Out0"][3].Peq.Gain);
            Assert.AreEqual(0f, eqc.Gain);
            Assert.AreEqual(31, Frames(31).Count);
        }
    }
}
