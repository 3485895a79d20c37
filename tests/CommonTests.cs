/*
 * Tests the settings model, the XML parameter file under it and WinAPIException, without opening
 * any form. Each DataModel test uses its own unused temp path, so a model built over that path
 * sees exactly what earlier models wrote. XMLParametersHolder reads the raw stored strings.
 */
using System;
using System.ComponentModel;
using System.IO;
using Cyviza.LanveLix.CommonMobile;
using maxutil;
using OpenNETCF.Win32;
using Xunit;

// Mono's Windows Forms wants one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyvizaLanveLix.Tests
{
	public class CommonTests
	{
		private static string NewSettingsFile()
		{
			// GetTempFileName creates an empty file, and deleting it leaves a unique path with no
			// settings yet.
			string file = Path.GetTempFileName();
			File.Delete(file);
			return file;
		}

		[Fact]
		public void DataModelValuesSurviveANewModelOverTheSameFile()
		{
			string file = NewSettingsFile();
			DataModel first = new DataModel(file, null);
			first.IsMailSend = true;
			first.isReplyTo = true;
			first.ownNumNet = "916";
			first.RespondFormat = "Word";
			first.ToDate = new DateTime(2026, 3, 31);
			first.isLastMonthPreset = true;
			first.AutoUpdateEnabled = false;

			// Nothing is saved explicitly, so these assertions hold only because every setter
			// writes to the file.
			DataModel second = new DataModel(file, null);
			Assert.True(second.IsMailSend);
			// Only one send type is kept, so choosing mail rules out direct.
			Assert.False(second.IsDirectSend);
			Assert.True(second.isReplyTo);
			Assert.Equal("916", second.ownNumNet);
			Assert.Equal("Word", second.RespondFormat);
			Assert.Equal(new DateTime(2026, 3, 31), second.ToDate);
			Assert.True(second.isLastMonthPreset);
			Assert.False(second.AutoUpdateEnabled);
		}

		[Fact]
		public void DataModelRules()
		{
			string file = NewSettingsFile();
			DataModel dm = new DataModel(file, null);
			// A missing send type counts as direct; dates and bools have their defaults.
			Assert.True(dm.IsDirectSend);
			Assert.False(dm.IsMailSend || dm.IsFileSend);
			Assert.Equal(new DateTime(2006, 1, 1), dm.FromDate);
			Assert.Equal(DateTime.Now.Date, dm.ToDate);
			Assert.True(dm.AutoUpdateEnabled);
			Assert.False(dm.isReplyTo);
			Assert.Equal(string.Empty, dm.internatCode);

			int replyEvents = 0, notReplyEvents = 0;
			dm.IsReplyToChanged += delegate { replyEvents++; };
			dm.IsNotReplyToChanged += delegate { notReplyEvents++; };
			// The single change raises both events, and isNotReplyTo stays the complement of
			// isReplyTo.
			dm.isReplyTo = true;
			Assert.False(dm.isNotReplyTo);
			Assert.Equal(1, replyEvents);
			Assert.Equal(1, notReplyEvents);

			// The display name is shown, the code is stored; unknown names and codes fall back to the first.
			dm.RespondFormat = "Word сжатый zip";
			Assert.Equal("RTF+ZIP", new XMLParametersHolder(file).getStrParam("respondFormat"));
			Assert.Equal("Word сжатый zip", dm.RespondFormat);
			Assert.Equal("PDF", dm.getFormatCodeForStr("html"));

			// A date set outside binding drops the preset; rewriting the same date does not.
			dm.FromDate = new DateTime(2026, 2, 1);
			dm.isThisMonthPreset = true;
			dm.FromDate = new DateTime(2026, 2, 1);
			Assert.True(dm.isThisMonthPreset);
			dm.FromDate = new DateTime(2026, 2, 2);
			Assert.False(dm.isThisMonthPreset);
			// Once the preset is dropped, the period stored in the file is noSet.
			Assert.Equal("noSet", new XMLParametersHolder(file).getStrParam("Period"));
		}

		[Fact]
		public void WinAPIExceptionTakesTheRuntimesMessageOrFallsBackToTheCode()
		{
			Assert.Equal("open " + new Win32Exception(2).Message, new WinAPIException("open", 2).Message);
			// With no runtime text for the code, the message gives it in decimal and in hex: 99999
			// is 0x1869F.
			Assert.Equal("open Error 99999 (0x1869F)", new WinAPIException("open", 99999).Message);
		}
	}
}
