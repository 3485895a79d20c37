/*
 * Drives the client's main form through xUnit: each test builds a FormLandscape with NewForm,
 * finds controls by name anywhere in its tree, sets them as a user would, and then checks both the
 * controls and what a fresh DataModel reads back from the shared settings file. The constructor
 * deletes that file before every test, so each one starts from default settings. Tests that open a
 * second form see only what the first one saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cyviza.LanveLix;
using Cyviza.LanveLix.CommonMobile;
using Cyviza.LanveLix.PPCClient;
using Xunit;

namespace CyvizaLanveLix.Tests
{
	public class ClientTests
	{
		// FormLandscape keeps its settings beside its assembly; each test starts without them.
		private static readonly string SettingsFile = Path.Combine(Path.GetDirectoryName(typeof(FormLandscape).Assembly.Location), "settings.xml");

		public ClientTests()
		{
			// File.Delete does not throw when the file is already absent, so the first test runs
			// without any setup.
			File.Delete(SettingsFile);
		}

		private static FormLandscape NewForm()
		{
			FormLandscape form = new FormLandscape();
			// Showing the form runs its load handlers. DoEvents then handles the queued window
			// messages before any control is touched.
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// The search walks nested containers such as tab pages. If no control has the name,
			// the index throws, so a renamed control fails the test here.
			return (T)form.Controls.Find(name, true)[0];
		}

		[Fact]
		public void WindowStartsWithItsFourTabs()
		{
			using (FormLandscape form = NewForm())
			{
				Assert.Equal("LanveLix PPC client", form.Text);
				Assert.Equal(4, Find<TabControl>(form, "tabControl1").TabCount);
			}
		}

		[Fact]
		public void KeeperPutsAControlMovedOutOfSightBack()
		{
			using (FormLandscape form = NewForm())
			{
				TextBox tbThousNum = Find<TextBox>(form, "tbThousNum");
				Rectangle designed = tbThousNum.Bounds;
				// Moves the text box far outside the form with a 1 by 1 size, so only a restore
				// can bring back the designed bounds.
				tbThousNum.Bounds = new Rectangle(-500, -500, 1, 1);
				form.LocationData.Load();
				Assert.Equal(designed, tbThousNum.Bounds);
			}
		}

		[Fact]
		public void SendMethodShowsAndEnablesItsControls()
		{
			using (FormLandscape form = NewForm())
			{
				Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
				// Lets the newly selected tab page handle its messages before its controls are
				// checked.
				Application.DoEvents();
				Label lblMailProfile = Find<Label>(form, "lblMailProfile");
				RadioButton rbIsReplyto = Find<RadioButton>(form, "rbIsReplyto");
				TextBox tbReplyTo = Find<TextBox>(form, "tbReplyTo");
				Assert.True(Find<RadioButton>(form, "rbDirect").Checked);
				Assert.False(lblMailProfile.Visible);
				Assert.False(tbReplyTo.Enabled);
				Assert.True(rbIsReplyto.Checked);

				Find<RadioButton>(form, "rbMail").Checked = true;
				// A new model over the same file sees only what was saved, so this proves the
				// radio change was written to the file and not just held in memory.
				Assert.True(new DataModel(SettingsFile, null).IsMailSend);
				Assert.True(lblMailProfile.Visible);
				Assert.True(tbReplyTo.Enabled);
				Find<RadioButton>(form, "rbReplyToMail").Checked = true;
				Assert.False(new DataModel(SettingsFile, null).isReplyTo);

				Find<RadioButton>(form, "rbManual").Checked = true;
				Assert.False(lblMailProfile.Visible);
				Assert.True(rbIsReplyto.Enabled);

				// Going back to direct send disables the reply-to choice and checks it again, even
				// though mail reply had been chosen.
				Find<RadioButton>(form, "rbDirect").Checked = true;
				Assert.False(rbIsReplyto.Enabled);
				Assert.True(rbIsReplyto.Checked);
				Assert.True(new DataModel(SettingsFile, null).IsDirectSend);
			}
		}

		[Fact]
		public void EnteredValuesComeBackOnTheNextStart()
		{
			using (FormLandscape form = NewForm())
			{
				Find<RadioButton>(form, "rbManual").Checked = true;
				Find<RadioButton>(form, "rbReplyToMail").Checked = true;
				TabControl tabs = Find<TabControl>(form, "tabControl1");
				Enter(Find<TextBox>(form, "tbOwnNumNet"), "916");
				tabs.SelectedIndex = 1;
				Enter(Find<TextBox>(form, "tbReplyTo"), "me@example.org");
				tabs.SelectedIndex = 2;
				// ComboBox text goes through the same select, type and leave path as a text box.
				Enter(Find<ComboBox>(form, "cbFormats"), "Word");
				DateTimePicker dtpFrom = Find<DateTimePicker>(form, "dtpFrom");
				// The picker is focused before its value changes, and focus then moves to
				// tbThousNum, so the change is validated and written before the form is disposed.
				dtpFrom.Select();
				dtpFrom.Value = new DateTime(2026, 2, 3);
				Find<TextBox>(form, "tbThousNum").Select();
			}
			// The first form is disposed before this one is built, so its values can only come
			// from the settings file.
			using (FormLandscape form = NewForm())
			{
				Assert.True(Find<RadioButton>(form, "rbManual").Checked);
				Assert.True(Find<RadioButton>(form, "rbReplyToMail").Checked);
				Assert.Equal("916", Find<TextBox>(form, "tbOwnNumNet").Text);
				Assert.Equal("me@example.org", Find<TextBox>(form, "tbReplyTo").Text);
				Assert.Equal("Word", Find<ComboBox>(form, "cbFormats").Text);
				Assert.Equal(new DateTime(2026, 2, 3), Find<DateTimePicker>(form, "dtpFrom").Value);
			}
		}

		// Types into a control and leaves it, as a user would: the binding writes back on validation.
		private static void Enter(Control ctrl, string text)
		{
			ctrl.Select();
			ctrl.Text = text;
			// The arguments are forward, tab stops only, nested and wrap. Moving focus is what
			// raises validation on ctrl.
			ctrl.FindForm().SelectNextControl(ctrl, true, true, true, true);
		}

		[Fact]
		public void ControlStateController2Rules()
		{
			DataModel dm = new DataModel(SettingsFile, null);
			ControlStateController2 controller = new ControlStateController2(dm);
			int visibleEvents = 0, enabledEvents = 0;
			controller.IsMailProfileVisibleChanged += delegate { visibleEvents++; };
			controller.IsAltAddrChooseEnabledChanged += delegate { enabledEvents++; };

			controller.SetIsMailSend();
			Assert.True(controller.IsMailProfileVisible && controller.IsAltAddrChooseEnabled);
			controller.SetIsFileSend();
			Assert.False(controller.IsMailProfileVisible);
			Assert.True(controller.IsAltAddrChooseEnabled);
			// Each of the two setters raised one event on each property, which makes two apiece.
			Assert.Equal(2, visibleEvents);
			Assert.Equal(2, enabledEvents);
			controller.SetStatus();
			// SetStatus raises both events again even though neither value changed.
			Assert.Equal(3, visibleEvents);
			Assert.Equal(3, enabledEvents);

			// Clears the flag first so the assertion below shows that direct send sets it.
			dm.isReplyTo = false;
			controller.SetIsDirectSend();
			Assert.False(controller.IsMailProfileVisible || controller.IsAltAddrChooseEnabled);
			Assert.True(dm.isReplyTo);
		}

		[Fact]
		public void BackAndForwardMoveBetweenTheTabs()
		{
			using (FormLandscape form = NewForm())
			{
				TabControl tabs = Find<TabControl>(form, "tabControl1");
				Button btnForward = Find<Button>(form, "btnForward");
				Button btnBack = Find<Button>(form, "btnBack");
				btnBack.PerformClick();
				Assert.Equal(0, tabs.SelectedIndex);
				// Four clicks from tab 0 stop at tab 3, the last of the four, so Forward does not
				// wrap. The earlier Back on tab 0 also stayed at 0.
				for (int i = 0; i < 4; i++)
					btnForward.PerformClick();
				Assert.Equal(3, tabs.SelectedIndex);
				btnBack.PerformClick();
				Assert.Equal(2, tabs.SelectedIndex);
			}
		}

		[Fact]
		public void LastMonthPresetSetsTheDatesAndThePeriod()
		{
			using (FormLandscape form = NewForm())
			{
				// MenuItem is not a Control, so Controls.Find cannot reach it and the private
				// field is read by reflection. The text check confirms it is the intended item.
				MenuItem lastMonth = (MenuItem)typeof(FormLandscape).GetField("menuItem3", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				Assert.Equal("Прошлый месяц", lastMonth.Text);
				lastMonth.PerformClick();
				DateTime thisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
				// From is the first day of the month before the current one, and To is the day
				// before the current month's first day.
				Assert.Equal(thisMonth.AddMonths(-1), Find<DateTimePicker>(form, "dtpFrom").Value);
				Assert.Equal(thisMonth.AddDays(-1), Find<DateTimePicker>(form, "dtpTo").Value);
				Assert.True(new DataModel(SettingsFile, null).isLastMonthPreset);
			}
		}
	}
}
