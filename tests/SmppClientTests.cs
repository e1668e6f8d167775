/*
 * Drives the SmppClient form through a Harness that clicks buttons, types into boxes, runs menu
 * items and answers dialogs. Each test then checks either the form's own state or the protocol
 * lines that the server side prints. Most tests start with Bind, because sending, querying,
 * cancelling and unbinding need a session. Dialog handlers are set with WhenShown before the menu
 * item or button that opens the dialog, since a modal dialog blocks until it is answered.
 */
namespace SMPPClient.Tests
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	/// <summary>
	/// Each job of the SmppClient form, run as a user would against the stand-in SMSC
	/// </summary>
	public class SmppClientTests
	{
		[Fact]
		public void StartShowsTheShippedSettingsDisconnected()
		{
			using(Harness client = new Harness())
			{
				// The box names and the expected texts pair up by position, so reordering one
				// array breaks the match.
				string[] boxes = { "textBoxSourceTon", "textBoxSourceNpi", "textBoxSourceAddress", "textBoxDestinationTon", "textBoxDestinationNpi", "textBoxDestinationAddress", "textBoxHost", "textBoxPort", "textBoxSystemId", "textBoxPassword" };
				Assert.Equal(new[] { "1", "1", "12345", "1", "1", "447700900123", "127.0.0.1", "2775", "smppclient", "secret" }, boxes.Select(client.Text));
				Assert.Equal("Disconnected", client.Status);
			}
		}

		[Fact]
		public void OptionsOkStoresTheDialogsValuesAndCancelLeavesThem()
		{
			using(Harness client = new Harness())
			{
				// The same edit runs twice: once ended by Cancel and once by OK. Its asserts on
				// the bind radio and the interval box also show that the first, cancelled run left
				// the dialog's defaults in place.
				Action<OptionsDialog, bool> edit = (dialog, ok) =>
				{
					Assert.True(dialog.BindTrasceiver.Checked);
					Assert.Equal("30", dialog.TextBoxEnquireLinkInterval.Text);
					dialog.TextBoxServiceType.Text = "CMT";
					dialog.TextBoxDCS.Text = "8";
					dialog.TextBoxEnquireLinkInterval.Text = "5";
					dialog.BindReciver.Checked = true;
					(ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
				};
				Configuration config = client.Field<Configuration>("config");
				client.WhenShown<OptionsDialog>(dialog => edit(dialog, false));
				client.Menu("optionsToolStripMenuItem");
				// After Cancel the configuration still holds the starting values. The enum-like
				// fields are cast to int so that the boxed values compare equal to the int
				// literals.
				Assert.Equal(new object[] { "", 0, 30, "Trasceiver" }, new object[] { config.ServiceType, (int)config.DCS, (int)config.EnquireLinkInterval, config.BindType });
				client.WhenShown<OptionsDialog>(dialog => edit(dialog, true));
				client.Menu("optionsToolStripMenuItem");
				// OK copies every edited field, and checking the Receiver radio turns into
				// BindType "Receiver".
				Assert.Equal(new object[] { "CMT", 8, 5, "Receiver" }, new object[] { config.ServiceType, (int)config.DCS, (int)config.EnquireLinkInterval, config.BindType });
			}
		}

		[Fact]
		public void SaveConfigurationWritesTheBoxesAndARestartShowsThem()
		{
			using(Harness client = new Harness())
			{
				client.Type("textBoxSourceAddress", "555");
				client.Type("textBoxDestinationNpi", "8");
				client.Type("textBoxPort", "2776");
				client.Menu("saveConfigurationToolStripMenuItem");
				Configuration saved = Configuration.Deserialize(Harness.ConfigPath);
				// DestinationNpi and Port are compared against uint literals, because a boxed int
				// would not equal a boxed uint. The password was never typed, so the saved value
				// of "secret" comes from the starting box.
				Assert.Equal(new object[] { "555", 8u, 2776u, "secret" }, new object[] { saved.SourceAddress, saved.DestinationNpi, saved.Port, saved.Password });
				// A fresh form shows the saved "555", so the constructor reads the file that Save
				// wrote.
				using(SmppClient restarted = new SmppClient())
				{
					Assert.Equal("555", restarted.Controls.Find("textBoxSourceAddress", true)[0].Text);
				}
			}
		}

		[Fact]
		public void AboutOpensAndOkClosesIt()
		{
			using(Harness client = new Harness())
			{
				AboutDialog shown = null;
				client.WhenShown<AboutDialog>(dialog => { shown = dialog; dialog.AcceptButton.PerformClick(); });
				client.Menu("aboutToolStripMenuItem");
				// Clicking OK in the handler must close and dispose the About dialog.
				Assert.True(shown.IsDisposed);
			}
		}

		[Theory]
		[InlineData("Trasceiver", "bind_transceiver")]
		[InlineData("Trasmitter", "bind_transmitter")]
		[InlineData("Receiver", "bind_receiver")]
		public void BindSendsTheOptionsBindTypeAndShowsConnected(string bindType, string command)
		{
			using(Harness client = new Harness(config => config.BindType = bindType))
			{
				client.Bind();
				// The bind command name follows the configured BindType, and the credentials come
				// from the system id and password boxes.
				Assert.Contains("system_id=\"smppclient\" password=\"secret\"", client.Printed("received " + command + " "));
			}
		}

		[Fact]
		public void BindWithAWrongPasswordIsRefusedAndStaysDisconnected()
		{
			using(Harness client = new Harness())
			{
				// Bind is not used here, so the port box is pointed at client.Port by hand. The
				// starting port of 2775 would miss the harness.
				client.Type("textBoxPort", client.Port.ToString());
				client.Type("textBoxPassword", "wrong");
				client.Click("buttonBind");
				client.Printed("answered bind_transceiver_resp command_status=14");
				// The pause and DoEvents let the form handle the refused bind before its status is
				// read.
				System.Threading.Thread.Sleep(200);
				Application.DoEvents();
				Assert.Equal("Disconnected", client.Status);
			}
		}

		[Fact]
		public void EnquireLinkGoesOutEveryIntervalWhileBound()
		{
			using(Harness client = new Harness(config => config.EnquireLinkInterval = 1))
			{
				client.Bind();
				// With an interval of 1, two enquire_link answers must appear while the session
				// stays bound.
				client.Printed("answered enquire_link_resp", 2);
			}
		}

		[Fact]
		public void SendSubmitsTheBoxesAddressesAndText()
		{
			using(Harness client = new Harness())
			{
				client.Bind();
				client.Type("textBoxSourceNpi", "8");
				client.Type("textBoxDestinationTon", "2");
				client.Type("textBoxDestinationNpi", "4");
				client.Type("textBoxMessage", "Hello");
				client.Click("buttonSend");
				// The typed 8 and 4 reach the wire as npi 14 and 6, while the untouched source ton
				// stays 1.
				Assert.Contains("source_addr_ton=1 source_addr_npi=14 source_addr=\"12345\" dest_addr_ton=2 dest_addr_npi=6 destination_addr=\"447700900123\"", client.Printed("received submit_sm "));
				Assert.Contains("schedule_delivery_time=\"\" validity_period=\"\" registered_delivery=0 replace_if_present_flag=0 data_coding=0 sm_default_msg_id=0 short_message=\"Hello\"", client.Printed("received submit_sm "));
				client.Printed("answered submit_sm_resp command_status=0 message_id=\"1\"");
			}
		}

		[Fact]
		public void SendWithDcs8AndTheTicksSendsUcs2AndTheFlags()
		{
			using(Harness client = new Harness(config => { config.DCS = 8; config.ReplaceIfPresent = "true"; config.RegisterDelivery = "true"; }))
			{
				client.Bind();
				client.Type("textBoxScheduleDelivery", "261224120000000+");
				client.Type("textBoxValidity", "000001000000000R");
				client.Type("textBoxMessage", "Привет");
				client.Click("buttonSend");
				// The ticked flags become 1, the schedule and validity texts pass through
				// unchanged, and with DCS 8 the Cyrillic text arrives intact.
				Assert.Contains("schedule_delivery_time=\"261224120000000+\" validity_period=\"000001000000000R\" registered_delivery=1 replace_if_present_flag=1 data_coding=8 sm_default_msg_id=0 short_message=\"Привет\"", client.Printed("received submit_sm "));
			}
		}

		[Fact]
		public void QueryAndCancelFindTheMessageByItsDecimalId()
		{
			using(Harness client = new Harness())
			{
				client.Bind();
				for(int message = 0; message < 10; message++)
				{
					client.Click("buttonSend");
				}
				// The tenth submit is answered with message_id "A". Waiting for that answer keeps
				// the query from going out before the message exists.
				client.Printed("message_id=\"A\"");
				// Typing the decimal 10 makes both query_sm and cancel_sm carry message_id "A".
				client.Type("textBoxMessageId", "10");
				client.Click("buttonQuery");
				Assert.Contains("source_addr=\"12345\"", client.Printed("received query_sm command_status=0 message_id=\"A\""));
				client.Printed("answered query_sm_resp command_status=0 message_id=\"A\" final_date=\"\" message_state=1");
				client.Click("buttonCancel");
				client.Printed("answered cancel_sm_resp command_status=0");
				client.Click("buttonQuery");
				// The query after the cancel reports a different message_state for the same id.
				client.Printed("answered query_sm_resp command_status=0 message_id=\"A\" final_date=\"\" message_state=4");
			}
		}

		[Fact]
		public void QueryAndCancelOfAnIdTheSmscDoesNotHoldOrOfNoIdFail()
		{
			using(Harness client = new Harness())
			{
				client.Bind();
				client.Type("textBoxMessageId", "7");
				client.Click("buttonQuery");
				client.Printed("answered query_sm_resp command_status=103");
				client.Click("buttonCancel");
				client.Printed("answered cancel_sm_resp command_status=17");
				// With the id box empty, each button must show an ErrorDialog rather than send
				// anything.
				client.Type("textBoxMessageId", "");
				foreach(string button in new[] { "buttonQuery", "buttonCancel" })
				{
					ErrorDialog shown = null;
					client.WhenShown<ErrorDialog>(dialog => { shown = dialog; dialog.AcceptButton.PerformClick(); });
					client.Click(button);
					Assert.True(shown.IsDisposed);
				}
			}
		}

		[Fact]
		public void UnbindExitAndClosingSendTheUnbind()
		{
			using(Harness client = new Harness())
			{
				client.Bind();
				client.Click("buttonUnbind");
				client.Printed("answered unbind_resp command_status=0");
				// The status must read Disconnected before binding again, or the second Bind could
				// run against the old session.
				client.Until(() => client.Status == "Disconnected");
				client.Bind();
				client.Menu("exitToolStripMenuItem");
				// The count of 2 covers both the unbind sent by the button and the one sent on
				// Exit.
				client.Printed("received unbind ", 2);
				Assert.True(client.Form.IsDisposed);
			}
			// A second harness checks that closing the form directly, without the Exit menu, also
			// sends an unbind.
			using(Harness client = new Harness())
			{
				client.Bind();
				client.Form.Close();
				client.Printed("received unbind ");
			}
		}

		[Fact]
		public void TonAndNpiBoxesListTheValidValuesAndTheCounterFollowsTheMessage()
		{
			using(Harness client = new Harness())
			{
				ErrorProvider errors = client.Field<ErrorProvider>("errorProvider");
				Func<string, string, string> validate = (box, text) =>
				{
					client.Type(box, text);
					// OnValidating is protected on Control, so it is invoked through reflection to
					// raise the box's Validating handlers without moving focus.
					typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(client.Find<TextBox>(box), new object[] { new System.ComponentModel.CancelEventArgs() });
					return errors.GetError(client.Find<TextBox>(box));
				};
				// For a bad value, the error text starts with the "Invalid Ton" header followed by
				// the list of values. Non-numbers such as "x" are refused too, while a valid value
				// clears the error to "".
				Assert.StartsWith("Invalid Ton\n0-Unknown", validate("textBoxSourceTon", "7"));
				Assert.StartsWith("Invalid Ton", validate("textBoxDestinationTon", "x"));
				Assert.Equal("", validate("textBoxDestinationTon", "6"));
				Assert.StartsWith("Invalid Npi\n0-Unknown", validate("textBoxSourceNpi", "9"));
				Assert.StartsWith("Invalid Npi", validate("textBoxDestinationNpi", "a"));
				Assert.Equal("", validate("textBoxSourceNpi", "8"));
				client.Type("textBoxMessage", "Hello");
				// The counter shows the message length, which is 5 for "Hello".
				Assert.Equal("5", client.Text("labelCounter"));
			}
		}
	}
}
