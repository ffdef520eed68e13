/*
 * Shows a scrollable grid of device option checkboxes, a numeric mode value, a server model list
 * and an unlock password, and copies them to and from a bitfield object obtained from the handler
 * factory's target. On Load, ApplyTexts decides which rows are shown and fills their captions,
 * then LoadValues reads the bitfield into the shown controls and is registered as the target's
 * refresh handler so later refreshes repopulate the panel; Dispose removes that handler again.
 * When the control's Validated event fires, SaveValues writes the shown controls back into the
 * bitfield instance LoadValues last fetched. The visibility rules object gates every caption, read
 * and write, so hidden options are neither displayed, loaded nor overwritten.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class OptionsPanel : UserControl
{
		/// <summary>
		/// The factory arrives by reference, but only the object reference it holds at this moment
		/// is stored; reassigning the caller's variable later doesn't change which factory this
		/// panel uses. GetVisibilityRules is called only here, and every later method works from
		/// this stored rules object.
		/// </summary>
		internal OptionsPanel(ref HandlerFactory factory)
		{
			this.factory = factory;
			visibilityRules = factory.GetTarget().GetVisibilityRules();
			InitializeComponent();
		}

		/// <summary>
		/// Captions and visibility must be applied before values are loaded, since LoadValues only
		/// touches controls whose rule says they are shown. The first population happens directly;
		/// later ones come through the target. Dispose removes a newly created MethodInvoker for
		/// the same method, which compares equal to this one under delegate equality.
		/// </summary>
		private void OptionsPanel_Load(object sender, EventArgs e)
		{
			ApplyTexts();
			LoadValues();
			factory.GetTarget().AddRefreshHandler(new MethodInvoker(LoadValues));
		}

		/// <summary>
		/// Edits are committed to the bitfield only when this event fires, not as each checkbox
		/// changes, so a value changed and then reverted before leaving the control is never
		/// written.
		/// </summary>
		private void OptionsPanel_Validated(object sender, EventArgs e)
		{
			SaveValues();
		}

		/// <summary>
		/// Every option follows the same pattern: set Visible from its rule, then replace the
		/// designer caption with a resource string only when the option is shown, so hidden
		/// controls keep their designer text. Adding an option needs a matching rule check here, in
		/// LoadValues and in SaveValues, or it will show without being loaded or saved.
		/// </summary>
		private void ApplyTexts()
		{
			// On a non-UI thread the method re-runs itself synchronously on the UI thread through
			// Invoke, and the original call returns without touching any control.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(ApplyTexts));
				return;
			}
			// Without a window handle Invoke has nothing to marshal to, so the call does nothing;
			// Load is raised once the handle exists, so the call made there passes this check.
			if (!this.IsHandleCreated)
			{
				return;
			}

			// Suspending layout on both the table and the panel lets the many Visible changes
			// below settle in one layout pass at the end instead of one per control.
			tlpProhibit.SuspendLayout();
			this.SuspendLayout();
			lblTitle.Text = TextResources.GetString(1283);

			// The label and the numeric box share one rule, so they appear or disappear together;
			// the server model and unlock password pairs below do the same.
			bool showOnlyMode = visibilityRules.ShowOnlyMode();
			nudOnlyMode.Visible = showOnlyMode;
			lblOnlyMode.Visible = showOnlyMode;
			if (visibilityRules.ShowOnlyMode())
			{
				lblOnlyMode.Text = TextResources.GetString(2304);
			}

			cbNotAllowHang.Visible = visibilityRules.ShowNotAllowHang();
			if (visibilityRules.ShowNotAllowHang())
			{
				cbNotAllowHang.Text = TextResources.GetString(2328);
			}

			bool showServerModel = visibilityRules.ShowServerModel();
			cboServerModel.Visible = showServerModel;
			lblServerModel.Visible = showServerModel;
			if (visibilityRules.ShowServerModel())
			{
				lblServerModel.Text = TextResources.GetString(2348);
				// Keys 0 to 4 are the values exchanged with GetServerModel and SetServerModel; the
				// captions come from resources and can change without affecting what is saved.
				List<KeyValuePair<int, string>> serverModels = new List<KeyValuePair<int, string>>();
				serverModels.Add(new KeyValuePair<int, string>(0, TextResources.GetString(3659)));
				serverModels.Add(new KeyValuePair<int, string>(1, TextResources.GetString(2349)));
				serverModels.Add(new KeyValuePair<int, string>(2, TextResources.GetString(2350)));
				serverModels.Add(new KeyValuePair<int, string>(3, TextResources.GetString(2351)));
				serverModels.Add(new KeyValuePair<int, string>(4, TextResources.GetString(2352)));
				// ValueMember makes SelectedValue return the int Key of the chosen pair, which
				// LoadValues matches against the stored model and SaveValues casts back to int.
				cboServerModel.DataSource = serverModels;
				cboServerModel.ValueMember = "Key";
				cboServerModel.DisplayMember = "Value";
			}

			// A group header has a rule of its own, separate from the checkboxes under it, so a
			// header can stay visible with every option beneath it hidden, or the reverse.
			lblSmsHeader.Visible = visibilityRules.ShowSmsGroup();
			if (visibilityRules.ShowSmsGroup())
			{
				lblSmsHeader.Text = TextResources.GetString(2305);
			}
			cbNotAllowSms.Visible = visibilityRules.ShowNotAllowSms();
			if (visibilityRules.ShowNotAllowSms())
			{
				cbNotAllowSms.Text = TextResources.GetString(2306);
			}
			cbNotArmSms.Visible = visibilityRules.ShowNotArmSms();
			if (visibilityRules.ShowNotArmSms())
			{
				cbNotArmSms.Text = TextResources.GetString(2307);
			}
			cbNotAllowCall.Visible = visibilityRules.ShowNotAllowCall();
			if (visibilityRules.ShowNotAllowCall())
			{
				cbNotAllowCall.Text = TextResources.GetString(2308);
			}
			cbNotArmCall.Visible = visibilityRules.ShowNotArmCall();
			if (visibilityRules.ShowNotArmCall())
			{
				cbNotArmCall.Text = TextResources.GetString(2309);
			}
			cbNotArmVoiceBroad.Visible = visibilityRules.ShowNotArmVoiceBroad();
			if (visibilityRules.ShowNotArmVoiceBroad())
			{
				cbNotArmVoiceBroad.Text = TextResources.GetString(2310);
			}
			cbNotArmBuzzerLight.Visible = visibilityRules.ShowNotArmBuzzerLight();
			if (visibilityRules.ShowNotArmBuzzerLight())
			{
				cbNotArmBuzzerLight.Text = TextResources.GetString(2311);
			}
			cbNotArm15.Visible = visibilityRules.ShowNotArm15();
			if (visibilityRules.ShowNotArm15())
			{
				cbNotArm15.Text = TextResources.GetString(2312);
			}

			lblClassHeader.Visible = visibilityRules.ShowClassGroup();
			if (visibilityRules.ShowClassGroup())
			{
				lblClassHeader.Text = TextResources.GetString(2313);
			}
			cbNotBuzzerClass.Visible = visibilityRules.ShowNotBuzzerClass();
			if (visibilityRules.ShowNotBuzzerClass())
			{
				cbNotBuzzerClass.Text = TextResources.GetString(2314);
			}
			cbNotClassLight.Visible = visibilityRules.ShowNotClassLight();
			if (visibilityRules.ShowNotClassLight())
			{
				cbNotClassLight.Text = TextResources.GetString(2315);
			}

			lblLedAndBuzzerHeader.Visible = visibilityRules.ShowLedAndBuzzerGroup();
			if (visibilityRules.ShowLedAndBuzzerGroup())
			{
				lblLedAndBuzzerHeader.Text = TextResources.GetString(2316);
			}
			cbNotMute.Visible = visibilityRules.ShowNotMute();
			if (visibilityRules.ShowNotMute())
			{
				cbNotMute.Text = TextResources.GetString(2317);
			}
			cbNotVoiceBroad.Visible = visibilityRules.ShowNotVoiceBroad();
			if (visibilityRules.ShowNotVoiceBroad())
			{
				cbNotVoiceBroad.Text = TextResources.GetString(2318);
			}
			cbNotAudio.Visible = visibilityRules.ShowNotAudio();
			if (visibilityRules.ShowNotAudio())
			{
				cbNotAudio.Text = TextResources.GetString(2319);
			}

			lblProhibitHeader.Visible = visibilityRules.ShowProhibitGroup();
			if (visibilityRules.ShowProhibitGroup())
			{
				lblProhibitHeader.Text = TextResources.GetString(2320);
			}
			// On-screen position comes from the designer's cell coordinates, not from the order of
			// these blocks, so reordering them changes nothing visually.
			cbNotNetCloudControl.Visible = visibilityRules.ShowNotNetCloudControl();
			if (visibilityRules.ShowNotNetCloudControl())
			{
				cbNotNetCloudControl.Text = TextResources.GetString(2329);
			}
			cbNotRingOff.Visible = visibilityRules.ShowNotRingOff();
			if (visibilityRules.ShowNotRingOff())
			{
				cbNotRingOff.Text = TextResources.GetString(2325);
			}
			cbNotNetPasswordError.Visible = visibilityRules.ShowNotNetPasswordError();
			if (visibilityRules.ShowNotNetPasswordError())
			{
				cbNotNetPasswordError.Text = TextResources.GetString(2321);
			}
			cbNotArmedDetachWarn.Visible = visibilityRules.ShowNotArmedDetachWarn();
			if (visibilityRules.ShowNotArmedDetachWarn())
			{
				cbNotArmedDetachWarn.Text = TextResources.GetString(2322);
			}
			cbNotAlarmLight.Visible = visibilityRules.ShowNotAlarmLight();
			if (visibilityRules.ShowNotAlarmLight())
			{
				cbNotAlarmLight.Text = TextResources.GetString(2323);
			}
			cbNotRing5.Visible = visibilityRules.ShowNotRing5();
			if (visibilityRules.ShowNotRing5())
			{
				cbNotRing5.Text = TextResources.GetString(2324);
			}
			cbNotArmingControl.Visible = visibilityRules.ShowNotArmingControl();
			if (visibilityRules.ShowNotArmingControl())
			{
				cbNotArmingControl.Text = TextResources.GetString(2333);
			}
			cbNotVoiceBroadWarn.Visible = visibilityRules.ShowNotVoiceBroadWarn();
			if (visibilityRules.ShowNotVoiceBroadWarn())
			{
				cbNotVoiceBroadWarn.Text = TextResources.GetString(2326);
			}
			cbNotAudioLocalWarn.Visible = visibilityRules.ShowNotAudioLocalWarn();
			if (visibilityRules.ShowNotAudioLocalWarn())
			{
				cbNotAudioLocalWarn.Text = TextResources.GetString(2327);
			}
			cbNotRingOn.Visible = visibilityRules.ShowNotRingOn();
			if (visibilityRules.ShowNotRingOn())
			{
				cbNotRingOn.Text = TextResources.GetString(2330);
			}
			cbNotHelp.Visible = visibilityRules.ShowNotHelp();
			if (visibilityRules.ShowNotHelp())
			{
				cbNotHelp.Text = TextResources.GetString(2331);
			}
			cbNotZigbee.Visible = visibilityRules.ShowNotZigbee();
			if (visibilityRules.ShowNotZigbee())
			{
				cbNotZigbee.Text = TextResources.GetString(2332);
			}

			lblControlOption.Visible = visibilityRules.ShowControlOptionGroup();
			if (visibilityRules.ShowControlOptionGroup())
			{
				lblControlOption.Text = TextResources.GetString(2334);
			}
			cbNotSimSms.Visible = visibilityRules.ShowNotSimSms();
			if (visibilityRules.ShowNotSimSms())
			{
				cbNotSimSms.Text = TextResources.GetString(2335);
			}
			cbNotRemoteArmSms.Visible = visibilityRules.ShowNotRemoteArmSms();
			if (visibilityRules.ShowNotRemoteArmSms())
			{
				cbNotRemoteArmSms.Text = TextResources.GetString(2336);
			}
			cbNotRemoteArmCall.Visible = visibilityRules.ShowNotRemoteArmCall();
			if (visibilityRules.ShowNotRemoteArmCall())
			{
				cbNotRemoteArmCall.Text = TextResources.GetString(2337);
			}
			cbNotSmsWarn.Visible = visibilityRules.ShowNotSmsWarn();
			if (visibilityRules.ShowNotSmsWarn())
			{
				cbNotSmsWarn.Text = TextResources.GetString(2338);
			}
			cbNotCallWarn.Visible = visibilityRules.ShowNotCallWarn();
			if (visibilityRules.ShowNotCallWarn())
			{
				cbNotCallWarn.Text = TextResources.GetString(2339);
			}
			cbNotDbMsgClear.Visible = visibilityRules.ShowNotDbMsgClear();
			if (visibilityRules.ShowNotDbMsgClear())
			{
				cbNotDbMsgClear.Text = TextResources.GetString(2340);
			}
			cbNotCallOutHelp.Visible = visibilityRules.ShowNotCallOutHelp();
			if (visibilityRules.ShowNotCallOutHelp())
			{
				cbNotCallOutHelp.Text = TextResources.GetString(2341);
			}
			cbNotDbMsgWarn.Visible = visibilityRules.ShowNotDbMsgWarn();
			if (visibilityRules.ShowNotDbMsgWarn())
			{
				cbNotDbMsgWarn.Text = TextResources.GetString(2342);
			}
			cbNotDoorBell.Visible = visibilityRules.ShowNotDoorBell();
			if (visibilityRules.ShowNotDoorBell())
			{
				cbNotDoorBell.Text = TextResources.GetString(2343);
			}
			cbNotHostReset.Visible = visibilityRules.ShowNotHostReset();
			if (visibilityRules.ShowNotHostReset())
			{
				cbNotHostReset.Text = TextResources.GetString(2344);
			}
			cbNotReceiveArmedDetachWarn.Visible = visibilityRules.ShowNotReceiveArmedDetachWarn();
			if (visibilityRules.ShowNotReceiveArmedDetachWarn())
			{
				cbNotReceiveArmedDetachWarn.Text = TextResources.GetString(2345);
			}
			cbNotGetLocalAddress.Visible = visibilityRules.ShowNotGetLocalAddress();
			if (visibilityRules.ShowNotGetLocalAddress())
			{
				cbNotGetLocalAddress.Text = TextResources.GetString(2346);
			}
			cbNotGetWeather.Visible = visibilityRules.ShowNotGetWeather();
			if (visibilityRules.ShowNotGetWeather())
			{
				cbNotGetWeather.Text = TextResources.GetString(2127);
			}

			// The designer starts the password box hidden; this rule sets its final visibility
			// together with its label, and only the label receives a caption.
			bool showUnlockPassword = visibilityRules.ShowNotUnlockPassword();
			pbNotUnlockPassword.Visible = showUnlockPassword;
			lblNotUnlockPassword.Visible = showUnlockPassword;
			if (visibilityRules.ShowNotUnlockPassword())
			{
				lblNotUnlockPassword.Text = TextResources.GetString(2347);
			}

			// ResumeLayout(false) followed by PerformLayout forces exactly one layout after all
			// the changes, the inner table first so the outer panel lays out with the table's new
			// size.
			tlpProhibit.ResumeLayout(false);
			tlpProhibit.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Runs on Load and whenever the target invokes its refresh handlers; the InvokeRequired
		/// check lets that happen from any thread.
		/// </summary>
		private void LoadValues()
		{
			// The bitfield is fetched before the thread check, so a background call fetches it
			// once there and again inside the marshalled call, leaving the second result in the
			// field. The field is also updated when the handle is missing and no control changes.
			settings = factory.GetTarget().GetBitfield();
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(LoadValues));
				return;
			}
			if (!this.IsHandleCreated)
			{
				return;
			}

			// Only shown options are read, so hidden controls keep their designer defaults and
			// SaveValues skips them too.
			if (visibilityRules.ShowOnlyMode())
			{
				nudOnlyMode.Value = settings.GetOnlyMode();
			}
			if (visibilityRules.ShowNotAllowHang())
			{
				cbNotAllowHang.Checked = settings.GetNotAllowHang();
			}
			if (visibilityRules.ShowServerModel())
			{
				// A stored value that matches none of the keys 0 to 4, for example 7, leaves
				// nothing selected and SelectedValue null, so the first entry (key 0) is chosen
				// instead; the next SaveValues then stores 0.
				cboServerModel.SelectedValue = settings.GetServerModel();
				if (cboServerModel.SelectedValue == null && cboServerModel.Items.Count > 0)
				{
					cboServerModel.SelectedIndex = 0;
				}
			}
			if (visibilityRules.ShowNotAllowSms())
			{
				cbNotAllowSms.Checked = settings.GetNotAllowSms();
			}
			if (visibilityRules.ShowNotArmSms())
			{
				cbNotArmSms.Checked = settings.GetNotArmSms();
			}
			if (visibilityRules.ShowNotAllowCall())
			{
				cbNotAllowCall.Checked = settings.GetNotAllowCall();
			}
			if (visibilityRules.ShowNotArmCall())
			{
				cbNotArmCall.Checked = settings.GetNotArmCall();
			}
			if (visibilityRules.ShowNotArmVoiceBroad())
			{
				cbNotArmVoiceBroad.Checked = settings.GetNotArmVoiceBroad();
			}
			if (visibilityRules.ShowNotArmBuzzerLight())
			{
				cbNotArmBuzzerLight.Checked = settings.GetNotArmBuzzerLight();
			}
			if (visibilityRules.ShowNotArm15())
			{
				cbNotArm15.Checked = settings.GetNotArm15();
			}
			if (visibilityRules.ShowNotBuzzerClass())
			{
				cbNotBuzzerClass.Checked = settings.GetNotBuzzerClass();
			}
			if (visibilityRules.ShowNotClassLight())
			{
				cbNotClassLight.Checked = settings.GetNotClassLight();
			}
			if (visibilityRules.ShowNotMute())
			{
				cbNotMute.Checked = settings.GetNotMute();
			}
			if (visibilityRules.ShowNotVoiceBroad())
			{
				cbNotVoiceBroad.Checked = settings.GetNotVoiceBroad();
			}
			if (visibilityRules.ShowNotAudio())
			{
				cbNotAudio.Checked = settings.GetNotAudio();
			}
			if (visibilityRules.ShowNotNetCloudControl())
			{
				cbNotNetCloudControl.Checked = settings.GetNotNetCloudControl();
			}
			if (visibilityRules.ShowNotNetPasswordError())
			{
				cbNotNetPasswordError.Checked = settings.GetNotNetPasswordError();
			}
			if (visibilityRules.ShowNotArmedDetachWarn())
			{
				cbNotArmedDetachWarn.Checked = settings.GetNotArmedDetachWarn();
			}
			if (visibilityRules.ShowNotAlarmLight())
			{
				cbNotAlarmLight.Checked = settings.GetNotAlarmLight();
			}
			if (visibilityRules.ShowNotRing5())
			{
				cbNotRing5.Checked = settings.GetNotRing5();
			}
			if (visibilityRules.ShowNotRingOff())
			{
				cbNotRingOff.Checked = settings.GetNotRingOff();
			}
			if (visibilityRules.ShowNotArmingControl())
			{
				cbNotArmingControl.Checked = settings.GetNotArmingControl();
			}
			if (visibilityRules.ShowNotVoiceBroadWarn())
			{
				cbNotVoiceBroadWarn.Checked = settings.GetNotVoiceBroadWarn();
			}
			if (visibilityRules.ShowNotAudioLocalWarn())
			{
				cbNotAudioLocalWarn.Checked = settings.GetNotAudioLocalWarn();
			}
			if (visibilityRules.ShowNotRingOn())
			{
				cbNotRingOn.Checked = settings.GetNotRingOn();
			}
			if (visibilityRules.ShowNotHelp())
			{
				cbNotHelp.Checked = settings.GetNotHelp();
			}
			if (visibilityRules.ShowNotZigbee())
			{
				cbNotZigbee.Checked = settings.GetNotZigbee();
			}
			if (visibilityRules.ShowNotSimSms())
			{
				cbNotSimSms.Checked = settings.GetNotSimSms();
			}
			if (visibilityRules.ShowNotRemoteArmSms())
			{
				cbNotRemoteArmSms.Checked = settings.GetNotRemoteArmSms();
			}
			if (visibilityRules.ShowNotRemoteArmCall())
			{
				cbNotRemoteArmCall.Checked = settings.GetNotRemoteArmCall();
			}
			if (visibilityRules.ShowNotSmsWarn())
			{
				cbNotSmsWarn.Checked = settings.GetNotSmsWarn();
			}
			if (visibilityRules.ShowNotCallWarn())
			{
				cbNotCallWarn.Checked = settings.GetNotCallWarn();
			}
			if (visibilityRules.ShowNotDbMsgClear())
			{
				cbNotDbMsgClear.Checked = settings.GetNotDbMsgClear();
			}
			if (visibilityRules.ShowNotCallOutHelp())
			{
				cbNotCallOutHelp.Checked = settings.GetNotCallOutHelp();
			}
			if (visibilityRules.ShowNotDbMsgWarn())
			{
				cbNotDbMsgWarn.Checked = settings.GetNotDbMsgWarn();
			}
			if (visibilityRules.ShowNotDoorBell())
			{
				cbNotDoorBell.Checked = settings.GetNotDoorBell();
			}
			if (visibilityRules.ShowNotHostReset())
			{
				cbNotHostReset.Checked = settings.GetNotHostReset();
			}
			if (visibilityRules.ShowNotReceiveArmedDetachWarn())
			{
				cbNotReceiveArmedDetachWarn.Checked = settings.GetNotReceiveArmedDetachWarn();
			}
			if (visibilityRules.ShowNotGetLocalAddress())
			{
				cbNotGetLocalAddress.Checked = settings.GetNotGetLocalAddress();
			}
			if (visibilityRules.ShowNotGetWeather())
			{
				cbNotGetWeather.Checked = settings.GetNotGetWeather();
			}
			if (visibilityRules.ShowNotUnlockPassword())
			{
				pbNotUnlockPassword.Text = settings.GetUnlockPassword();
			}
		}

		/// <summary>
		/// Only calls setters on the bitfield; nothing in this method sends or persists it.
		/// </summary>
		private void SaveValues()
		{
			// settings is assigned only in LoadValues, so a Validated event before the first load
			// finds it null and nothing is written.
			if (settings == null)
			{
				return;
			}

			// Hidden options are skipped, so their bits stay exactly as loaded.
			if (visibilityRules.ShowOnlyMode())
			{
				// The decimal-to-int cast truncates toward zero; the designer's Maximum of 30
				// bounds the upper end of what can be chosen.
				settings.SetOnlyMode((int)nudOnlyMode.Value);
			}
			if (visibilityRules.ShowNotAllowHang())
			{
				settings.SetNotAllowHang(cbNotAllowHang.Checked);
			}
			if (visibilityRules.ShowServerModel())
			{
				// SelectedValue is the boxed int Key from the data source built in ApplyTexts.
				settings.SetServerModel((int)cboServerModel.SelectedValue);
			}
			if (visibilityRules.ShowNotAllowSms())
			{
				settings.SetNotAllowSms(cbNotAllowSms.Checked);
			}
			if (visibilityRules.ShowNotArmSms())
			{
				settings.SetNotArmSms(cbNotArmSms.Checked);
			}
			if (visibilityRules.ShowNotAllowCall())
			{
				settings.SetNotAllowCall(cbNotAllowCall.Checked);
			}
			if (visibilityRules.ShowNotArmCall())
			{
				settings.SetNotArmCall(cbNotArmCall.Checked);
			}
			if (visibilityRules.ShowNotArmVoiceBroad())
			{
				settings.SetNotArmVoiceBroad(cbNotArmVoiceBroad.Checked);
			}
			if (visibilityRules.ShowNotArmBuzzerLight())
			{
				settings.SetNotArmBuzzerLight(cbNotArmBuzzerLight.Checked);
			}
			if (visibilityRules.ShowNotArm15())
			{
				settings.SetNotArm15(cbNotArm15.Checked);
			}
			if (visibilityRules.ShowNotBuzzerClass())
			{
				settings.SetNotBuzzerClass(cbNotBuzzerClass.Checked);
			}
			if (visibilityRules.ShowNotClassLight())
			{
				settings.SetNotClassLight(cbNotClassLight.Checked);
			}
			if (visibilityRules.ShowNotMute())
			{
				settings.SetNotMute(cbNotMute.Checked);
			}
			if (visibilityRules.ShowNotVoiceBroad())
			{
				settings.SetNotVoiceBroad(cbNotVoiceBroad.Checked);
			}
			if (visibilityRules.ShowNotAudio())
			{
				settings.SetNotAudio(cbNotAudio.Checked);
			}
			if (visibilityRules.ShowNotNetCloudControl())
			{
				settings.SetNotNetCloudControl(cbNotNetCloudControl.Checked);
			}
			if (visibilityRules.ShowNotNetPasswordError())
			{
				settings.SetNotNetPasswordError(cbNotNetPasswordError.Checked);
			}
			if (visibilityRules.ShowNotArmedDetachWarn())
			{
				settings.SetNotArmedDetachWarn(cbNotArmedDetachWarn.Checked);
			}
			if (visibilityRules.ShowNotAlarmLight())
			{
				settings.SetNotAlarmLight(cbNotAlarmLight.Checked);
			}
			if (visibilityRules.ShowNotRing5())
			{
				settings.SetNotRing5(cbNotRing5.Checked);
			}
			if (visibilityRules.ShowNotRingOff())
			{
				settings.SetNotRingOff(cbNotRingOff.Checked);
			}
			if (visibilityRules.ShowNotArmingControl())
			{
				settings.SetNotArmingControl(cbNotArmingControl.Checked);
			}
			if (visibilityRules.ShowNotVoiceBroadWarn())
			{
				settings.SetNotVoiceBroadWarn(cbNotVoiceBroadWarn.Checked);
			}
			if (visibilityRules.ShowNotAudioLocalWarn())
			{
				settings.SetNotAudioLocalWarn(cbNotAudioLocalWarn.Checked);
			}
			if (visibilityRules.ShowNotRingOn())
			{
				settings.SetNotRingOn(cbNotRingOn.Checked);
			}
			if (visibilityRules.ShowNotHelp())
			{
				settings.SetNotHelp(cbNotHelp.Checked);
			}
			if (visibilityRules.ShowNotZigbee())
			{
				settings.SetNotZigbee(cbNotZigbee.Checked);
			}
			if (visibilityRules.ShowNotSimSms())
			{
				settings.SetNotSimSms(cbNotSimSms.Checked);
			}
			if (visibilityRules.ShowNotRemoteArmSms())
			{
				settings.SetNotRemoteArmSms(cbNotRemoteArmSms.Checked);
			}
			if (visibilityRules.ShowNotRemoteArmCall())
			{
				settings.SetNotRemoteArmCall(cbNotRemoteArmCall.Checked);
			}
			if (visibilityRules.ShowNotSmsWarn())
			{
				settings.SetNotSmsWarn(cbNotSmsWarn.Checked);
			}
			if (visibilityRules.ShowNotCallWarn())
			{
				settings.SetNotCallWarn(cbNotCallWarn.Checked);
			}
			if (visibilityRules.ShowNotDbMsgClear())
			{
				settings.SetNotDbMsgClear(cbNotDbMsgClear.Checked);
			}
			if (visibilityRules.ShowNotCallOutHelp())
			{
				settings.SetNotCallOutHelp(cbNotCallOutHelp.Checked);
			}
			if (visibilityRules.ShowNotDbMsgWarn())
			{
				settings.SetNotDbMsgWarn(cbNotDbMsgWarn.Checked);
			}
			if (visibilityRules.ShowNotDoorBell())
			{
				settings.SetNotDoorBell(cbNotDoorBell.Checked);
			}
			if (visibilityRules.ShowNotHostReset())
			{
				settings.SetNotHostReset(cbNotHostReset.Checked);
			}
			if (visibilityRules.ShowNotReceiveArmedDetachWarn())
			{
				settings.SetNotReceiveArmedDetachWarn(cbNotReceiveArmedDetachWarn.Checked);
			}
			if (visibilityRules.ShowNotGetLocalAddress())
			{
				settings.SetNotGetLocalAddress(cbNotGetLocalAddress.Checked);
			}
			if (visibilityRules.ShowNotGetWeather())
			{
				settings.SetNotGetWeather(cbNotGetWeather.Checked);
			}
			if (visibilityRules.ShowNotUnlockPassword())
			{
				// The text is stored as typed, including an empty string.
				settings.SetUnlockPassword(pbNotUnlockPassword.Text);
			}
		}

		/// <summary>
		/// Public so code outside this panel decides when to re-check the device password; nothing
		/// in this class calls it.
		/// </summary>
		public void UpdateArmingControlState()
		{
			if (!visibilityRules.ShowNotArmingControl())
			{
				return;
			}
			// With no device password the arming option is forced off and locked, so the next
			// SaveValues writes false for it. When a password exists the box is only re-enabled
			// and keeps its current checked state until LoadValues or the user changes it.
			if (string.IsNullOrEmpty(factory.GetTarget().GetDeviceSettings().GetPassword()))
			{
				cbNotArmingControl.Checked = false;
				cbNotArmingControl.Enabled = false;
			}
			else
			{
				cbNotArmingControl.Enabled = true;
			}
		}

		/// <summary>
		/// Wired to both the table's and the panel's Click events; only the table passes the cast,
		/// so a click on the panel outside the table does nothing here.
		/// </summary>
		private void Panel_Click(object sender, EventArgs e)
		{
			TableLayoutPanel panel = sender as TableLayoutPanel;
			if (panel != null)
			{
				panel.Select();
			}
		}
}
