/*
 * Tests the suite's Windows Forms controls: the numeric text box, the gain dialog, module menus,
 * dock panels, the start-up message, the settings panel and the password dialog. Protected members
 * are reached by reflection, or through small subclasses that make them public. Dialogs are driven
 * from their Shown events, which run inside ShowDialog's loop. The settings panel tests copy
 * pixels from the screen, so those tests need a visible window that has finished painting.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace RaltaLia.Tests
{
	/// <summary>
	/// xUnit runs the tests of one collection one after another and never side by side, so these
	/// tests do not share open forms or the screen at the same time.
	/// </summary>
	[Collection("WinForms")]
	public class GuiTests
	{
		/// <summary>
		/// The search starts at the runtime type and goes up through the base types, taking only
		/// members each type declares itself. That way the most derived declaration is found, and
		/// protected members of base classes are reached too. If no type declares the name, info
		/// stays null and the call throws.
		/// </summary>
		private static void Invoke(object target, string method, params object[] args)
		{
			Type type = target.GetType();
			MethodInfo info = null;
			while (info == null && type != null)
			{
				info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				type = type.BaseType;
			}
			info.Invoke(target, args);
		}

		/// <summary>
		/// Looks only at direct children and returns the first match, or null if there is none.
		/// </summary>
		private static Control Find(Control parent, Type type)
		{
			foreach (Control control in parent.Controls)
			{
				if (type.IsInstanceOfType(control))
				{
					return control;
				}
			}
			return null;
		}

		#region Numeric entry
		/// <summary>
		/// The key goes through the box's own OnKeyPress; the result is true when the box let the
		/// character through, that is, when Handled stayed false.
		/// </summary>
		private static bool Typed(LVNumericTextBox box, char c)
		{
			KeyPressEventArgs args = new KeyPressEventArgs(c);
			Invoke(box, "OnKeyPress", args);
			return !args.Handled;
		}

		[Fact]
		public void NumericBoxReadsAndWritesNumbersInItsBaseAndRefusesOtherCharacters()
		{
			LVNumericTextBox box = new LVNumericTextBox();
			box.AllowFloat = true;
			box.AllowNegative = false;
			box.BaseMode = 10;
			// A comma is read as the decimal separator here, and empty text reads as 0.
			box.Text = "12,5";
			Assert.Equal(12.5f, box.NumericValue);
			box.Text = "";
			Assert.Equal(0f, box.NumericValue);
			box.ValueMask = "0.00";
			box.NumericValue = 2;
			// With the mask "0.00", the value 2 is written as "2.00".
			Assert.Equal("2.00", box.Text);

			box.Text = "";
			Assert.False(Typed(box, '-'));
			Assert.False(Typed(box, 'a'));
			Assert.True(Typed(box, '7'));
			box.Text = "7.5";
			box.SelectionStart = 3;
			// The caret is at the end of "7.5", which already has a separator, so a comma is
			// refused.
			Assert.False(Typed(box, ','));

			box.AllowFloat = false;
			box.AllowNegative = true;
			box.BaseMode = 16;
			box.Text = "";
			Assert.True(Typed(box, '-'));
			// In base 16 the digits a to f are accepted, while g is refused, and so is '.' now
			// that floats are not allowed.
			Assert.True(Typed(box, 'f'));
			Assert.False(Typed(box, 'g'));
			Assert.False(Typed(box, '.'));
			box.Text = "-FF";
			Assert.Equal(-255f, box.NumericValue);
			box.NumericValue = 26.9f;
			// 26.9 comes out as "1A", which is 26, so the fraction is dropped rather than rounded:
			// 27 would be "1B".
			Assert.Equal("1A", box.Text);
		}
		#endregion

		#region Value dialogs
		[Fact]
		public void ValueDialogKeepsValuesInRangeAndReportsEachChange()
		{
			GainForm form = new GainForm();
			ArrayList reported = new ArrayList();
			form.Min = 0;
			form.Max = 1.5f;
			form.FineStep = 0.1f;
			form.ValueChanged += delegate(KnobButtonEventArgs e) { reported.Add(e.Value); };

			form.Value = 0.5f;
			// The same value set again is not reported a second time.
			form.Value = 0.5f;
			form.Value = 3f;
			// 3 is above Max, so the value is clamped to 1.5, and the clamped value is what gets
			// reported.
			Assert.Equal(new object[] { 0.5f, 1.5f }, reported.ToArray());

			KnobButton knob = (KnobButton)Find(form, typeof(KnobButton));
			knob.Turn(-2);
			// Two steps down of the fine step 0.1 take 1.5 to 1.3.
			Assert.Equal(1.3f, form.Value);

			LVNumericTextBox box = (LVNumericTextBox)Find(form, typeof(LVNumericTextBox));
			Assert.Equal("1.3", box.Text);
			box.Text = "0.25";
			// Typed text is taken only when the box is left, and it is not snapped to the step:
			// 0.25 stays 0.25.
			Invoke(box, "OnLeave", EventArgs.Empty);
			Assert.Equal(0.25f, form.Value);
			box.Text = "-4";
			Invoke(box, "OnLeave", EventArgs.Empty);
			Assert.Equal(0f, form.Value);
			// -4 is clamped to Min 0, and the box shows it with one decimal as "0.0".
			Assert.Equal("0.0", box.Text);
			Assert.Equal(new object[] { 0.5f, 1.5f, 1.3f, 0.25f, 0f }, reported.ToArray());

			form.Show();
			form.Close();
			// Close only hides the form, so the test has to dispose of it itself.
			Assert.False(form.IsDisposed);
			Assert.False(form.Visible);
			form.Dispose();
		}
		#endregion

		#region Menu events
		private class ModuleForm : LVModuleForm
		{
			public ArrayList Clicks = new ArrayList();
			public ArrayList Popups = new ArrayList();

			protected override void OnMenuItemClick(object sender, EventArgs e)
			{
				Clicks.Add(((LVModuleMenuEventArgs)e).Id);
			}

			protected override void OnMenuPopUp(object sender, EventArgs e)
			{
				Popups.Add(((LVModuleMenuEventArgs)e).Item.Text);
			}

			public void Load()
			{
				// Makes the protected OnLoad callable, so the test can load the form twice.
				OnLoad(EventArgs.Empty);
			}
		}

		[Fact]
		public void ModuleMenuItemsReachTheModuleFormWithTheirIdsOnce()
		{
			LVIdPropertyProvider ids = new LVIdPropertyProvider();
			LVModuleMenu menu = new LVModuleMenu();
			MenuItem view = new MenuItem("View");
			MenuItem settings = new MenuItem("Settings");
			view.MenuItems.Add(settings);
			menu.MenuItems.Add(view);
			menu.IdProvider = ids;
			ids.SetId(view, "View");
			ids.SetId(settings, "View.Settings");

			ModuleForm form = new ModuleForm();
			form.Menu = menu;
			menu.ItemPopup += new EventHandler(form_Popup);
			menu.EnableItemEvents();
			form.Load();
			// The second load does not hook the items again: the single click below is recorded
			// only once.
			form.Load();

			settings.PerformClick();
			Invoke(view, "OnPopup", EventArgs.Empty);
			Assert.Equal(new object[] { "View.Settings" }, form.Clicks.ToArray());
			Assert.Equal(new object[] { "View" }, form.Popups.ToArray());
			// The menu's own ItemPopup handler also runs exactly once for that one popup.
			Assert.Equal(1, mPopupsSeen);

			MenuItem added = new MenuItem("Added");
			view.MenuItems.Add(added);
			ids.SetId(added, "View.Added");
			// Calling EnableItemEvents again takes in the item added after the first call.
			menu.EnableItemEvents();
			added.PerformClick();
			Assert.Equal(new object[] { "View.Settings", "View.Added" }, form.Clicks.ToArray());
			form.Dispose();
		}

		/// <summary>
		/// xUnit makes a new instance of the class for each test, so this count starts at 0 in
		/// every test.
		/// </summary>
		private int mPopupsSeen;

		private void form_Popup(object sender, EventArgs e)
		{
			// The item given in the event arguments must be the same object that raised the event.
			Assert.Same(sender, ((LVModuleMenuEventArgs)e).Item);
			mPopupsSeen++;
		}

		[Fact]
		public void ModuleFormDockPanelTakesTheSuiteThemeAndShowsDocuments()
		{
			ModuleForm form = new ModuleForm();
			DockPanel panel = new DockPanel();
			panel.Dock = DockStyle.Fill;
			form.IsMdiContainer = true;
			form.Controls.Add(panel);
			// Adding the DockPanel to the module form is enough for it to take the suite's theme.
			Assert.IsType<LVDockPanelTheme>(panel.Theme);

			form.Show();
			WeifenLuo.WinFormsUI.Docking.DockContent document = new WeifenLuo.WinFormsUI.Docking.DockContent();
			document.Show(panel, DockState.Document);
			Assert.Same(document, panel.ActiveDocument);
			form.Close();
		}

		private class DesignedContent : RaltaLia.DockContent
		{
			public Panel Plot = new Panel();

			public DesignedContent()
			{
				// As the designer writes an instrument's graphic panel, with a font wider than
				// the design font: the plot fills the width and is anchored on every side.
				Font = new Font(FontFamily.GenericSansSerif, 12f);
				Plot.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				// The plot is as wide as the 592-pixel client area, so it ends at the right edge
				// before any scaling.
				Plot.Size = new Size(592, 353);
				// AutoScaleBaseSize is the design font's size, and scaling against the new font
				// goes from it.
				AutoScaleBaseSize = new Size(5, 13);
				ClientSize = new Size(592, 513);
				Controls.Add(Plot);
			}
		}

		[Fact]
		public void DockedWindowKeepsItsPlotInsideItsPaneAsThePaneResizes()
		{
			ModuleForm form = new ModuleForm();
			form.ClientSize = new Size(800, 600);
			DockPanel panel = new DockPanel();
			panel.Dock = DockStyle.Fill;
			form.Controls.Add(panel);
			form.Show();
			DesignedContent content = new DesignedContent();
			content.Show(panel, DockState.Document);
			// Lets the form handle its layout and docking messages before the plot's edge is
			// measured.
			Application.DoEvents();
			Assert.Equal(content.ClientSize.Width, content.Plot.Right);
			form.ClientSize = new Size(1000, 700);
			Application.DoEvents();
			Assert.Equal(content.ClientSize.Width, content.Plot.Right);
			form.Close();
		}

		private static bool MessageShown(string message)
		{
			foreach (Form form in Application.OpenForms)
			{
				// The message form is a visible form whose only control shows the text.
				if (form.Visible && form.Controls.Count == 1 && form.Controls[0].Text == message)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The start-up message the trainer's functionality shows stays until the module's window comes.
		/// </summary>
		[Fact]
		public void StartUpMessageClosesWhenTheModuleWindowComes()
		{
			LVMessagePopper.Show("LKEY_72");
			// SetMessage replaces the text of the message already shown, so only the new key is
			// looked for.
			LVMessagePopper.SetMessage("LKEY_73");
			Assert.True(MessageShown("LKEY_73"));
			ModuleForm form = new ModuleForm();
			form.Show();
			// Just showing a module form is enough to take the message away.
			Assert.False(MessageShown("LKEY_73"));
			form.Close();
		}
		#endregion

		#region Settings panel
		private class Settings : LVCommonSettings
		{
			public Settings()
			{
				// Three settings belong to the ASK category, and one to BPSK that the panel never
				// shows. Two share the key LKEY_SWITCH but sit in different groups. The gain has a
				// type check, a 0 to 1 domain, and a converter named by its type string.
				mSettings.Add(new LVSetting(0.5f, 0, "LKEY_GAIN", "LKEY_GROUP", "LKEY_DESC", typeof(float),
					new LVSettingCategory[] { new LVSettingCategory("ASK") }, null,
					new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0f, 1f) },
					"RaltaLia.IncFloatTypeConverter, RaltaLia"));
				mSettings.Add(new LVSetting(OnOffEnum.Off, 1, "LKEY_SWITCH", "LKEY_GROUP", "LKEY_DESC", typeof(OnOffEnum),
					new LVSettingCategory[] { new LVSettingCategory("ASK") }, null, null));
				mSettings.Add(new LVSetting(3, 2, "LKEY_OTHER", "LKEY_GROUP", "LKEY_DESC", typeof(int),
					new LVSettingCategory[] { new LVSettingCategory("BPSK") }, null, null));
				mSettings.Add(new LVSetting(OnOffEnum.Off, 3, "LKEY_SWITCH", "LKEY_SECOND", "LKEY_DESC", typeof(OnOffEnum),
					new LVSettingCategory[] { new LVSettingCategory("ASK") }, null, null));
			}
		}

		private class SettingsPanel : LVSettingsPanel
		{
			public LVCommonSettings Settings = new Settings();

			/// <summary>
			/// Only the ASK section goes into the bag, which is why three properties appear.
			/// </summary>
			protected override PropertyBag InitializePropertyGrid()
			{
				PropertyBag bag = new PropertyBag();
				ActivateSection(Settings, bag, new LVSettingCategory("ASK"));
				return bag;
			}

			public PropertyGrid Grid
			{
				// Makes the panel's protected grid field readable.
				get { return propertyGrid; }
			}

			public void Load()
			{
				OnLoad(EventArgs.Empty);
			}
		}

		[Fact]
		public void SettingsPanelEditsTheSettingsOfItsSectionThroughTheirRules()
		{
			SettingsPanel panel = new SettingsPanel();
			panel.Load();
			PropertyBag bag = (PropertyBag)panel.Grid.SelectedObject;
			PropertyDescriptorCollection properties = bag.GetProperties();
			Assert.Equal(3, properties.Count);
			// Each property is named by group and key joined with a dot, which keeps the two
			// LKEY_SWITCH settings apart.
			PropertyDescriptor gain = properties["LKEY_GROUP.LKEY_GAIN"];
			PropertyDescriptor onOff = properties["LKEY_GROUP.LKEY_SWITCH"];

			Assert.Equal(0.5f, gain.GetValue(bag));
			gain.SetValue(bag, gain.Converter.ConvertFrom("0,75"));
			Assert.Equal(0.75f, panel.Settings[0].Value);
			// 2 lies outside the 0 to 1 domain: the set throws and the stored 0.75 stays.
			Assert.Throws<ArgumentException>(() => gain.SetValue(bag, 2f));
			Assert.Equal(0.75f, panel.Settings[0].Value);
			onOff.SetValue(bag, onOff.Converter.ConvertFrom("On"));
			Assert.Equal(OnOffEnum.On, panel.Settings[1].Value);

			((IPropertyEventReceiver)gain.Converter).MouseWheel(2, 0, 0, gain, ((PropertySpecDescriptor)gain).Spec, false);
			// Two wheel steps of 0.1 take 0.75 to 0.95.
			Assert.Equal(0.95f, panel.Settings[0].Value);
			((IPropertyEventReceiver)gain.Converter).MouseWheel(1, 0, 0, gain, ((PropertySpecDescriptor)gain).Spec, false);
			// One more step from 0.95 would pass the domain's top of 1, and the value comes out as
			// 0, the domain's bottom.
			Assert.Equal(0f, panel.Settings[0].Value);

			Assert.False(gain.IsReadOnly);
			panel.SetSettingReadOnly(true, "LKEY_GAIN", "LKEY_GROUP");
			panel.RefreshGrid();
			// Refreshing keeps the same bag in the grid rather than building a new one.
			Assert.Same(bag, panel.Grid.SelectedObject);
			Assert.True(bag.GetProperties()["LKEY_GROUP.LKEY_GAIN"].IsReadOnly);
			Assert.False(bag.GetProperties()["LKEY_GROUP.LKEY_SWITCH"].IsReadOnly);
			panel.SetSettingReadOnly(false, "LKEY_GAIN", "LKEY_GROUP");
			// Turning read only off takes effect here without another refresh.
			Assert.False(bag.GetProperties()["LKEY_GROUP.LKEY_GAIN"].IsReadOnly);
			panel.Dispose();
		}

		/// <summary>
		/// A setting changed from code is what its row shows at once, whether the row is selected
		/// or not; the selected row's edit box takes it too, so the old text can't be written back.
		/// </summary>
		[Fact]
		public void SettingsPanelShowsASettingChangedFromCode()
		{
			SettingsPanel panel = new SettingsPanel();
			// The panel is shown because the test copies its pixels from the screen.
			panel.Show();
			Application.DoEvents();
			GridItem row = panel.Grid.SelectedGridItem;
			// Walks up to the root item, since the selected row may be any row.
			while (row.Parent != null)
			{
				row = row.Parent;
			}
			// Selecting the gain row puts its edit box above the switch row, so the switch row
			// falls inside the captured area.
			row.GridItems["LKEY_GROUP"].GridItems["LKEY_GAIN"].Select();
			byte[] off = RowsBelowEditBox(panel.Grid);

			panel.Settings[1].Value = OnOffEnum.On;
			byte[] on = RowsBelowEditBox(panel.Grid);
			Assert.NotEqual(off, on);
			panel.Settings[1].Value = OnOffEnum.Off;
			// Setting the value back to Off gives the same pixels again, so the first difference
			// came from the value alone.
			Assert.Equal(off, RowsBelowEditBox(panel.Grid));

			panel.Settings[0].Value = 0.25f;
			Application.DoEvents();
			// The edit box text is parsed with the current culture, which is the culture the grid
			// writes it in.
			Assert.Equal(0.25f, Convert.ToSingle(EditBox(panel.Grid).Text, System.Globalization.CultureInfo.CurrentCulture));

			// A row made read only fills the grid again; the selected row stays in its own group.
			row.GridItems["LKEY_SECOND"].GridItems["LKEY_SWITCH"].Select();
			panel.SetSettingReadOnly(true, "LKEY_GAIN", "LKEY_GROUP");
			panel.RefreshGrid();
			// The selected row stays in LKEY_SECOND even though the grid is filled again.
			Assert.Equal("LKEY_SECOND", panel.Grid.SelectedGridItem.Parent.Label);
			panel.Close();
		}

		/// <summary>
		/// What the screen shows of the grid below the selected row's edit box, once the grid
		/// has handled its messages.
		/// </summary>
		private static byte[] RowsBelowEditBox(PropertyGrid grid)
		{
			// Ten rounds of message handling with 20 ms pauses give the grid time to repaint
			// before the screen is copied.
			for (int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Control box = EditBox(grid).Parent;
			Rectangle area = grid.RectangleToScreen(grid.ClientRectangle);
			// The area starts one pixel below the bottom of the edit box's parent and runs to the
			// bottom of the grid.
			int top = box.RectangleToScreen(box.ClientRectangle).Bottom + 1;
			area = Rectangle.FromLTRB(area.Left, top, area.Right, area.Bottom);
			using (Bitmap shot = new Bitmap(area.Width, area.Height))
			using (System.IO.MemoryStream bytes = new System.IO.MemoryStream())
			{
				using (Graphics graphics = Graphics.FromImage(shot))
				{
					graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
				}
				// Saving as BMP gives plain bytes, so Assert.Equal compares two captures pixel by
				// pixel.
				shot.Save(bytes, System.Drawing.Imaging.ImageFormat.Bmp);
				return bytes.ToArray();
			}
		}

		private static TextBox EditBox(Control control)
		{
			foreach (Control child in control.Controls)
			{
				// The search is depth first and returns the first visible TextBox; a hidden
				// TextBox is skipped, and its children are not searched.
				TextBox box = child as TextBox ?? EditBox(child);
				if (box != null && box.Visible)
				{
					return box;
				}
			}
			return null;
		}
		#endregion

		#region Password
		[Fact]
		public void PasswordDialogLetsOnlyTheStoredPasswordThroughAndResetAborts()
		{
			string stored = LVXmlFileSettings.EncryptValue("secret");
			Assert.False(LVPswdDlg.CheckAppCD("85021"));
			// A wrong password leaves the dialog open, and only Cancel closes it.
			Assert.Equal(DialogResult.Cancel, Answer(stored, "wrong", "mOkButton", "mCancelButton"));
			Assert.Equal(DialogResult.OK, Answer(stored, "secret", "mOkButton", null));
			// With no stored password, an empty entry does not get through either.
			Assert.Equal(DialogResult.Cancel, Answer(null, "", "mOkButton", "mCancelButton"));
			// Reset ends the dialog with Abort, whatever has been typed.
			Assert.Equal(DialogResult.Abort, Answer(stored, "x", "mResetButton", null));
		}

		private class FaultsForm : LVForm
		{
			public FaultsForm()
			{
				// As the modules' faults forms: closing the window only hides it, to be shown again.
				Closing += delegate(object sender, CancelEventArgs e)
				{
					// The close is cancelled and the form hidden instead, so ShowDialog returns
					// while the form stays usable.
					e.Cancel = true;
					Hide();
				};
			}
		}

		/// <summary>
		/// The module window takes input again once the password dialog and the faults form are
		/// gone, whether the faults form hides itself (its OK and Cancel) or its window is closed.
		/// </summary>
		[Fact]
		public void ModuleWindowComesBackAfterThePasswordDialogAndTheFaultsForm()
		{
			ModuleForm owner = new ModuleForm();
			owner.Show();
			FaultsForm faults = new FaultsForm();
			MethodInvoker end = new MethodInvoker(faults.Hide);
			// Once the faults form is visible, end is posted with BeginInvoke, so it runs only
			// after the form's modal loop has started.
			faults.VisibleChanged += delegate
			{
				if (faults.Visible)
				{
					faults.BeginInvoke(end);
				}
			};
			LVPswdDlg password = new LVPswdDlg("85021", LVXmlFileSettings.EncryptValue("secret"));
			password.Shown += delegate
			{
				password.Controls["mPasswordBox"].Text = "secret";
				((Button)password.Controls["mOkButton"]).PerformClick();
			};
			Assert.Equal(DialogResult.OK, password.ShowDialog(faults, owner));
			Assert.True(owner.Enabled);

			// Close is cancelled by the Closing handler, which hides the form, so this covers the
			// path where the window is closed.
			end = new MethodInvoker(faults.Close);
			faults.ShowDialog(owner);
			Assert.True(owner.Enabled);
			faults.Dispose();
			owner.Close();
		}

		private static DialogResult Answer(string stored, string password, string button, string then)
		{
			// The dialog is built from the code "85021" and the stored value given.
			LVPswdDlg dialog = new LVPswdDlg("85021", stored);
			dialog.Shown += delegate
			{
				dialog.Controls["mPasswordBox"].Text = password;
				((Button)dialog.Controls[button]).PerformClick();
				// When a second button is given, the first click must have left the dialog open
				// with no valid password.
				if (then != null)
				{
					Assert.True(dialog.Visible);
					Assert.False(dialog.PasswordValid);
					((Button)dialog.Controls[then]).PerformClick();
				}
			};
			DialogResult result = dialog.ShowDialog();
			// The dialog is disposed of before the result is returned, so each call leaves no form
			// behind.
			dialog.Dispose();
			return result;
		}
		#endregion
	}
}
