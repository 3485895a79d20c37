using System;
using System.Drawing;
using System.Windows.Forms;
using Cyviza.LanveLix.PPCClient;
using Xunit;

namespace CyvizaLanveLix.Tests
{
	public class ClientTests
	{
		private static FormLandscape NewForm()
		{
			FormLandscape form = new FormLandscape();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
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
				tbThousNum.Bounds = new Rectangle(-500, -500, 1, 1);
				form.LocationData.Load();
				Assert.Equal(designed, tbThousNum.Bounds);
			}
		}
	}
}
