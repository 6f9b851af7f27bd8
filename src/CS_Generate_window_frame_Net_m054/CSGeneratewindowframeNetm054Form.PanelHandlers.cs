/*
 * Keeps the plugin dialog's controls in step with the user's choices and runs its buttons and
 * reload timer. The same visibility logic is repeated for the control groups with suffixes x, c,
 * cr and l, and the tab logic also for ls. In each group, a selector picks between tab pages, a
 * pulldown picks which mode controls show, and a second pulldown picks which detail pulldowns and
 * panel show. LoadSettingsAndStartTimers turns a semicolon-separated string into highlight states
 * for ConnectionPanel controls, then refreshes the preview, corrects the count and value boxes,
 * and reapplies the mode selection. OnGetAndStartClicked starts mTimer_98 after Get, and its tick
 * stops the timer and reloads once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TSD = Tekla.Structures.Dialog;
using TSMUI = Tekla.Structures.Model.UI;

namespace CS_Generate_window_frame_Net_m054
{
	public partial class CSGeneratewindowframeNetm054Form : TSD.PluginFormBase
	{
		/// <summary>
		/// Index 0 shows tabpage_x1 and tabpage_x2 and hides tabpage_x3 and tab_x. Any other index,
		/// including -1 when nothing is selected, does the reverse.
		/// </summary>
		private void ComboBoxPanelOneChanged( Object sender, EventArgs e )
		{
			ComboBox Sender = sender as ComboBox;
			
			// A hidden selector changes nothing, so its leftover index cannot rearrange the tabs.
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_x1.Visible = true;
					tabpage_x2.Visible = true;
					tabpage_x3.Visible = false;
					tab_x.Visible = false;
				}
				else{
					tabpage_x1.Visible = false;
					tabpage_x2.Visible = false;
					tabpage_x3.Visible = true;
					tab_x.Visible = true;
				}
			}
		}

		/// <summary>
		/// Applies the same mapping as ComboBoxPanelOneChanged, but for an ImageListComboBox
		/// sender, so either kind of selector gives the same layout.
		/// </summary>
		private void ImageListComboPanelOneChanged(object sender, EventArgs e)
		{
			Tekla.Structures.Dialog.UIControls.ImageListComboBox Sender = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_x1.Visible = true;
					tabpage_x2.Visible = true;
					tabpage_x3.Visible = false;
					tab_x.Visible = false;
				}
				else{
					tabpage_x1.Visible = false;
					tabpage_x2.Visible = false;
					tabpage_x3.Visible = true;
					tab_x.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// Only indexes 0 and 1 of pulldown_98_x show checkBox_95_x and pulldown_96_x. Every other
		/// index, such as 2 or -1, shows label_90_x and pulldown_90_x in their place.
		/// </summary>
		void CheckBoxPanelTwoChanged(object sender, EventArgs e)
		{
			if (pulldown_98_x.SelectedIndex == 0 || pulldown_98_x.SelectedIndex == 1)
			{
				checkBox_95_x.Visible = true;
				pulldown_96_x.Visible = true;
				label_90_x.Visible = false;
				pulldown_90_x.Visible = false;
			}
			else
			{
				checkBox_95_x.Visible = false;
				pulldown_96_x.Visible = false;
				label_90_x.Visible = true;
				pulldown_90_x.Visible = true;
			}
		}
		
		/// <summary>
		/// Must run after CheckBoxPanelTwoChanged has set pulldown_96_x's visibility, because that
		/// visibility decides which layout is chosen here.
		/// </summary>
		void UpdateModeSectionOnChange(object sender, EventArgs e)
		{
			// Visible reads false while any parent control is hidden, so this check follows
			// on-screen state as well as the value set by CheckBoxPanelTwoChanged.
			bool modeVisible = pulldown_96_x.Visible;
			if (modeVisible) {
				// Gives the same layout as index 0 in UpdateModeSectionByIndex, whatever
				// pulldown_90_x holds.
				pulldown_86_x.Visible = true;
				pulldown_85_x.Visible = true;
				pulldown_100_x.Visible = false;
				pulldown_92_x.Visible = false;
				pulldown_97_x.Visible = false;
				panel_400_x.Visible = false;
			}
			else {
				// With the mode pulldown hidden, pulldown_90_x decides the layout.
				UpdateModeSectionByIndex(sender, e);
			}
		}
		
		/// <summary>
		/// Index 0 shows pulldown_86_x and pulldown_85_x, 1 shows pulldown_100_x and pulldown_92_x,
		/// and 2 or 3 show pulldown_97_x with panel_400_x. Any other index, such as -1 or 4, leaves
		/// all six controls as they were.
		/// </summary>
		void UpdateModeSectionByIndex(object sender, EventArgs e)
		{
			int selectedIndex = pulldown_90_x.SelectedIndex;
			if (selectedIndex == 0)
			{
				pulldown_86_x.Visible = true;
				pulldown_85_x.Visible = true;
				pulldown_100_x.Visible = false;
				pulldown_92_x.Visible = false;
				pulldown_97_x.Visible = false;
				panel_400_x.Visible = false;
			}
			else if (selectedIndex == 1)
			{
				pulldown_86_x.Visible = false;
				pulldown_85_x.Visible = false;
				pulldown_100_x.Visible = true;
				pulldown_92_x.Visible = true;
				pulldown_97_x.Visible = false;
				panel_400_x.Visible = false;
			}
			else if (selectedIndex == 2 || selectedIndex == 3)
			{
				pulldown_86_x.Visible = false;
				pulldown_85_x.Visible = false;
				pulldown_100_x.Visible = false;
				pulldown_92_x.Visible = false;
				pulldown_97_x.Visible = true;
				panel_400_x.Visible = true;
			}
		}
		
		/// <summary>
		/// Uses the same index-0-versus-other mapping as ComboBoxPanelOneChanged for the tabpage_c
		/// pages and tab_c, again only while the sender is visible.
		/// </summary>
		private void ComboBoxPanelFourChanged( Object sender, EventArgs e )
		{
			ComboBox Sender = sender as ComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_c1.Visible = true;
					tabpage_c2.Visible = true;
					tabpage_c3.Visible = false;
					tab_c.Visible = false;
				}
				else{
					tabpage_c1.Visible = false;
					tabpage_c2.Visible = false;
					tabpage_c3.Visible = true;
					tab_c.Visible = true;
				}
			}
		}

		/// <summary>
		/// The ImageListComboBox form of ComboBoxPanelFourChanged, with the same mapping for the c
		/// group.
		/// </summary>
		private void ImageListComboPanelFourChanged( Object sender, EventArgs e )
		{
			Tekla.Structures.Dialog.UIControls.ImageListComboBox Sender = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_c1.Visible = true;
					tabpage_c2.Visible = true;
					tabpage_c3.Visible = false;
					tab_c.Visible = false;
				}
				else{
					tabpage_c1.Visible = false;
					tabpage_c2.Visible = false;
					tabpage_c3.Visible = true;
					tab_c.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// For the c group, indexes 0 and 1 of pulldown_98_c show the checkbox and mode pulldown,
		/// and all other indexes show label_90_c and pulldown_90_c.
		/// </summary>
		void CheckBoxPanelFiveChanged(object sender, EventArgs e)
		{
			if (pulldown_98_c.SelectedIndex == 0 || pulldown_98_c.SelectedIndex == 1)
			{
				checkBox_95_c.Visible = true;
				pulldown_96_c.Visible = true;
				label_90_c.Visible = false;
				pulldown_90_c.Visible = false;
			}
			else
			{
				checkBox_95_c.Visible = false;
				pulldown_96_c.Visible = false;
				label_90_c.Visible = true;
				pulldown_90_c.Visible = true;
			}
		}
		
		/// <summary>
		/// Reads pulldown_96_c's visibility, so CheckBoxPanelFiveChanged has to run first for the
		/// result to match pulldown_98_c.
		/// </summary>
		void UpdateSectionFiveOnChange(object sender, EventArgs e)
		{
			bool modeVisible = pulldown_96_c.Visible;
			if (modeVisible) {
				pulldown_86_c.Visible = true;
				pulldown_85_c.Visible = true;
				pulldown_100_c.Visible = false;
				pulldown_92_c.Visible = false;
				pulldown_97_c.Visible = false;
				panel_400_c.Visible = false;
			}
			else {
				UpdateSectionFiveByIndex(sender, e);
			}
		}
		
		/// <summary>
		/// Uses the 0, 1 and 2-or-3 mapping of UpdateModeSectionByIndex on the c controls.
		/// Unmatched indexes leave them unchanged.
		/// </summary>
		void UpdateSectionFiveByIndex(object sender, EventArgs e)
		{
			int selectedIndex = pulldown_90_c.SelectedIndex;
			if (selectedIndex == 0)
			{
				pulldown_86_c.Visible = true;
				pulldown_85_c.Visible = true;
				pulldown_100_c.Visible = false;
				pulldown_92_c.Visible = false;
				pulldown_97_c.Visible = false;
				panel_400_c.Visible = false;
			}
			else if (selectedIndex == 1)
			{
				pulldown_86_c.Visible = false;
				pulldown_85_c.Visible = false;
				pulldown_100_c.Visible = true;
				pulldown_92_c.Visible = true;
				pulldown_97_c.Visible = false;
				panel_400_c.Visible = false;
			}
			else if (selectedIndex == 2 || selectedIndex == 3)
			{
				pulldown_86_c.Visible = false;
				pulldown_85_c.Visible = false;
				pulldown_100_c.Visible = false;
				pulldown_92_c.Visible = false;
				pulldown_97_c.Visible = true;
				panel_400_c.Visible = true;
			}
		}
		
		/// <summary>
		/// Uses the tab mapping for the tabpage_cr pages and tab_cr, and does nothing while the
		/// sender is hidden.
		/// </summary>
		private void ComboBoxPanelSixChanged( Object sender, EventArgs e )
		{
			ComboBox Sender = sender as ComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_cr1.Visible = true;
					tabpage_cr2.Visible = true;
					tabpage_cr3.Visible = false;
					tab_cr.Visible = false;
				}
				else{
					tabpage_cr1.Visible = false;
					tabpage_cr2.Visible = false;
					tabpage_cr3.Visible = true;
					tab_cr.Visible = true;
				}
			}
		}

		/// <summary>
		/// The ImageListComboBox form of ComboBoxPanelSixChanged for the cr group.
		/// </summary>
		private void ImageListComboPanelSixChanged(object sender, EventArgs e)
		{
			Tekla.Structures.Dialog.UIControls.ImageListComboBox Sender = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_cr1.Visible = true;
					tabpage_cr2.Visible = true;
					tabpage_cr3.Visible = false;
					tab_cr.Visible = false;
				}
				else{
					tabpage_cr1.Visible = false;
					tabpage_cr2.Visible = false;
					tabpage_cr3.Visible = true;
					tab_cr.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// For the cr group, indexes 0 and 1 of pulldown_98_cr select the checkbox and mode
		/// pulldown, and all other indexes select pulldown_90_cr.
		/// </summary>
		void CheckBoxPanelSevenChanged(object sender, EventArgs e)
		{
			if (pulldown_98_cr.SelectedIndex == 0 || pulldown_98_cr.SelectedIndex == 1)
			{
				checkBox_95_cr.Visible = true;
				pulldown_96_cr.Visible = true;
				label_90_cr.Visible = false;
				pulldown_90_cr.Visible = false;
			}
			else
			{
				checkBox_95_cr.Visible = false;
				pulldown_96_cr.Visible = false;
				label_90_cr.Visible = true;
				pulldown_90_cr.Visible = true;
			}
		}
		
		/// <summary>
		/// Depends on CheckBoxPanelSevenChanged having set pulldown_96_cr's visibility first.
		/// </summary>
		void UpdateSectionSevenOnChange(object sender, EventArgs e)
		{
			bool modeVisible = pulldown_96_cr.Visible;
			if (modeVisible) {
				pulldown_86_cr.Visible = true;
				pulldown_85_cr.Visible = true;
				pulldown_100_cr.Visible = false;
				pulldown_92_cr.Visible = false;
				pulldown_97_cr.Visible = false;
				panel_400_cr.Visible = false;
			}
			else {
				UpdateSectionSevenByIndex(sender, e);
			}
		}
		
		/// <summary>
		/// Uses the index mapping on the cr controls. For example, index 3 shows pulldown_97_cr and
		/// panel_400_cr and hides the other four.
		/// </summary>
		void UpdateSectionSevenByIndex(object sender, EventArgs e)
		{
			int selectedIndex = pulldown_90_cr.SelectedIndex;
			if (selectedIndex == 0)
			{
				pulldown_86_cr.Visible = true;
				pulldown_85_cr.Visible = true;
				pulldown_100_cr.Visible = false;
				pulldown_92_cr.Visible = false;
				pulldown_97_cr.Visible = false;
				panel_400_cr.Visible = false;
			}
			else if (selectedIndex == 1)
			{
				pulldown_86_cr.Visible = false;
				pulldown_85_cr.Visible = false;
				pulldown_100_cr.Visible = true;
				pulldown_92_cr.Visible = true;
				pulldown_97_cr.Visible = false;
				panel_400_cr.Visible = false;
			}
			else if (selectedIndex == 2 || selectedIndex == 3)
			{
				pulldown_86_cr.Visible = false;
				pulldown_85_cr.Visible = false;
				pulldown_100_cr.Visible = false;
				pulldown_92_cr.Visible = false;
				pulldown_97_cr.Visible = true;
				panel_400_cr.Visible = true;
			}
		}
		
		/// <summary>
		/// Uses the tab mapping for the tabpage_l pages and tab_l.
		/// </summary>
		private void ComboBoxPanelEightChanged( Object sender, EventArgs e )
		{
			ComboBox Sender = sender as ComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_l1.Visible = true;
					tabpage_l2.Visible = true;
					tabpage_l3.Visible = false;
					tab_l.Visible = false;
				}
				else{
					tabpage_l1.Visible = false;
					tabpage_l2.Visible = false;
					tabpage_l3.Visible = true;
					tab_l.Visible = true;
				}
			}
		}

		/// <summary>
		/// The ImageListComboBox form of ComboBoxPanelEightChanged for the l group.
		/// </summary>
		private void ImageListComboPanelEightChanged(object sender, EventArgs e)
		{
			Tekla.Structures.Dialog.UIControls.ImageListComboBox Sender = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_l1.Visible = true;
					tabpage_l2.Visible = true;
					tabpage_l3.Visible = false;
					tab_l.Visible = false;
				}
				else{
					tabpage_l1.Visible = false;
					tabpage_l2.Visible = false;
					tabpage_l3.Visible = true;
					tab_l.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// For the l group, indexes 0 and 1 of pulldown_98_l select the checkbox and mode pulldown,
		/// and all other indexes select pulldown_90_l.
		/// </summary>
		void CheckBoxPanelNineChanged(object sender, EventArgs e)
		{
			if (pulldown_98_l.SelectedIndex == 0 || pulldown_98_l.SelectedIndex == 1)
			{
				checkBox_95_l.Visible = true;
				pulldown_96_l.Visible = true;
				label_90_l.Visible = false;
				pulldown_90_l.Visible = false;
			}
			else
			{
				checkBox_95_l.Visible = false;
				pulldown_96_l.Visible = false;
				label_90_l.Visible = true;
				pulldown_90_l.Visible = true;
			}
		}
		
		/// <summary>
		/// Depends on CheckBoxPanelNineChanged having set pulldown_96_l's visibility first.
		/// </summary>
		void UpdateSectionNineOnChange(object sender, EventArgs e)
		{
			bool modeVisible = pulldown_96_l.Visible;
			if (modeVisible) {
				pulldown_86_l.Visible = true;
				pulldown_85_l.Visible = true;
				pulldown_100_l.Visible = false;
				pulldown_92_l.Visible = false;
				pulldown_97_l.Visible = false;
				panel_400_l.Visible = false;
			}
			else {
				UpdateSectionNineByIndex(sender, e);
			}
		}
		
		/// <summary>
		/// Uses the index mapping on the l controls. Unmatched indexes leave them unchanged.
		/// </summary>
		void UpdateSectionNineByIndex(object sender, EventArgs e)
		{
			int selectedIndex = pulldown_90_l.SelectedIndex;
			if (selectedIndex == 0)
			{
				pulldown_86_l.Visible = true;
				pulldown_85_l.Visible = true;
				pulldown_100_l.Visible = false;
				pulldown_92_l.Visible = false;
				pulldown_97_l.Visible = false;
				panel_400_l.Visible = false;
			}
			else if (selectedIndex == 1)
			{
				pulldown_86_l.Visible = false;
				pulldown_85_l.Visible = false;
				pulldown_100_l.Visible = true;
				pulldown_92_l.Visible = true;
				pulldown_97_l.Visible = false;
				panel_400_l.Visible = false;
			}
			else if (selectedIndex == 2 || selectedIndex == 3)
			{
				pulldown_86_l.Visible = false;
				pulldown_85_l.Visible = false;
				pulldown_100_l.Visible = false;
				pulldown_92_l.Visible = false;
				pulldown_97_l.Visible = true;
				panel_400_l.Visible = true;
			}
		}
		
		/// <summary>
		/// Uses the tab mapping for the tabpage_ls pages and tab_ls.
		/// </summary>
		private void ComboBoxPanelTenChanged( Object sender, EventArgs e )
		{
			ComboBox Sender = sender as ComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_ls1.Visible = true;
					tabpage_ls2.Visible = true;
					tabpage_ls3.Visible = false;
					tab_ls.Visible = false;
				}
				else{
					tabpage_ls1.Visible = false;
					tabpage_ls2.Visible = false;
					tabpage_ls3.Visible = true;
					tab_ls.Visible = true;
				}
			}
		}

		/// <summary>
		/// The ImageListComboBox form of ComboBoxPanelTenChanged for the ls group.
		/// </summary>
		private void ImageListComboPanelTenChanged(object sender, EventArgs e)
		{
			Tekla.Structures.Dialog.UIControls.ImageListComboBox Sender = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
			
			if( Sender.Visible ) {
				if( Sender.SelectedIndex == 0 ){
					tabpage_ls1.Visible = true;
					tabpage_ls2.Visible = true;
					tabpage_ls3.Visible = false;
					tab_ls.Visible = false;
				}
				else{
					tabpage_ls1.Visible = false;
					tabpage_ls2.Visible = false;
					tabpage_ls3.Visible = true;
					tab_ls.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// Each picker button is paired with a text box by name. For example, a button named
		/// "profile_fileSelect" targets the text box "profile".
		/// </summary>
		private void TransformAttributeOnClick( object sender, System.EventArgs e )
		{
			string textBoxName=(sender as Button).Name.Replace("_fileSelect", String.Empty);
			// The search goes through nested containers, and the first match is used.
			TextBox oTextBox = this.Controls.Find(textBoxName, true)[0] as TextBox;
			ProfileCatalog catalog = new ProfileCatalog(this);
			string sValue=GetAttributeValue<string>(oTextBox);
			// The current text is passed to the catalog picker as its starting value, and the
			// picker's result is written back through SetAttributeValue.
			sValue = catalog.PickProfile(sValue);
			SetAttributeValue(oTextBox, sValue);
		}
		
		/// <summary>
		/// Restores highlight states from commonTextBox, then corrects the input boxes. The order
		/// matters, because RefreshPreview runs after the highlights are set, and
		/// OnModeSelectionChanged runs last, on the corrected values.
		/// </summary>
		void LoadSettingsAndStartTimers(object sender, EventArgs e)
		{
			// Split always returns at least one element, so an empty string gives a list holding
			// one empty entry.
			var flags = new List<string>(this.GetAttributeValue<string>(commonTextBox).Split(';'));
			var flagCount = flags.Count;
			
			// A list of exactly one entry is dropped, whether it is empty or a single stored
			// state. For example, "" becomes an empty list, which the padding below fills with 24
			// default entries.
			switch (flagCount) {
				case 1:
					flags.Clear();
					break;
			}
			
			// Pads the list to 24 entries so each index from 0 to 23 maps to a control. A stored
			// list of 10 states gets 14 StringTable.bsu(7238) entries, which are read as not
			// highlighted. Entries past 24 are kept and still passed to PickControl.
			while (flags.Count < 24)
			{
				flags.Add(StringTable.bsu(7238));
			}

			for (var i = 0; i < flags.Count; i++) {
				// The index alone chooses the control out of gridFrames and innerFrames, so the
				// stored order has to match PickControl's order.
				ConnectionPanel m = ConnectionPanel.PickControl(i, gridFrames, innerFrames);
				
				// Only StringTable.bsu(7232) counts as highlighted, and any other text clears the
				// highlight. The property is flipped only when it differs from the stored state,
				// so controls that already match are not written.
				if (m.IsHighlighted != (flags[i] == StringTable.bsu(7232)))
				{
					m.IsHighlighted = !m.IsHighlighted;
				}
			}
			
			// Runs after all highlights are set, so the preview reflects the loaded state.
			RefreshPreview();
			try {
				// Values below 1, such as "0" or "-3", become 1. Text that cannot be parsed, such
				// as "abc" or an empty box, throws, and the catch also sets 1.
				if (int.Parse(countTextBox.Text) < 1) {
					SetAttributeValue(countTextBox, 1);
				}
			}
			catch {
				SetAttributeValue(countTextBox, 1);
			}
			// Boxes one and four get 1000, two and five get 2000, and three and six get 3000 as
			// their second argument.
			ValidatePositiveValue(valueBoxOne, 1000d);
			ValidatePositiveValue(valueBoxTwo, 2000d);
			ValidatePositiveValue(valueBoxThree, 3000d);
			ValidatePositiveValue(valueBoxFour, 1000d);
			ValidatePositiveValue(valueBoxFive, 2000d);
			ValidatePositiveValue(valueBoxSix, 3000d);
			// Passes this form as the sender, not the original control.
			OnModeSelectionChanged(this, e);
		}
		  
		/// <summary>
		/// Stopping the timer first makes each Start produce exactly one reload, not a repeating
		/// one.
		/// </summary>
		void OnRefreshTimerTick(object sender, EventArgs e)
		{
			mTimer_98.Stop();
			LoadSettingsAndStartTimers(sender, e);
			// Both counters go up only after the reload has finished.
			linkOne.Count++;
			linkFour.Count++;
		}
		
		/// <summary>
		/// Handles a tab character as a key press by moving focus forward among tab stops,
		/// searching nested controls and wrapping from the last control back to the first.
		/// </summary>
		void HandleTabKeyPress(Object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\t')
			{
				this.SelectNextControl(ActiveControl, true, true, true, true);
			}
		}

		/// <summary>
		/// Matches by Name, not by reference, so any control whose name equals one in the list
		/// counts as present. An empty list gives false.
		/// </summary>
		bool ContainsControlName( Control ctrl, List<Control> lCtrl )
		{
			bool boo = false;
			
			foreach( Control c in lCtrl )
			{
				if( c.Name == ctrl.Name ) 
				{
					boo = true;
					break;
				}
			}
			return boo;
		}
		
		/// <summary>
		/// Only the direct children in ctrls are changed, and nested controls are not visited. The
		/// type check is exact, so subclasses of Label or PictureBox are still enabled or disabled.
		/// </summary>
		void SetEnabledExceptLabels( Control.ControlCollection ctrls, bool Enable,  params Control[] skip )
		{
			List<Control> lCtrl = new List<Control>();
			lCtrl.AddRange( skip );
			foreach( Control c in ctrls )
			{
				if( !ContainsControlName( c, lCtrl ) &&
				   c.GetType() != typeof( Label ) && c.GetType() != typeof( PictureBox ))
					c.Enabled = Enable;
			}
		}
		
		void OnApplyClicked( object sender, System.EventArgs e )
		{
			this.Apply();
		}

		void OnCloseClicked( object sender, System.EventArgs e )
		{
			Close();
		}

		/// <summary>
		/// Get loads the values first, and the timer's tick then runs LoadSettingsAndStartTimers on
		/// them.
		/// </summary>
		void OnGetAndStartClicked( object sender, System.EventArgs e )
		{
			Get();
			mTimer_98.Start();
		}

		void OnModifyClicked( object sender, System.EventArgs e )
		{
			this.Modify();
		}

		/// <summary>
		/// Apply runs before Close, so the values are applied while the form still exists.
		/// </summary>
		void OnApplyAndCloseClicked( object sender, System.EventArgs e )
		{
			this.Apply();
			Close();
		}

		void OnToggleSelectionClicked( object sender, System.EventArgs e )
		{
			this.ToggleSelection();
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose. The base class is
			// disposed in both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion
	}
}
