/*
 * Event handlers for a Tekla Structures plugin dialog. They switch which inputs are enabled,
 * locked or visible as the user changes combo boxes, and three click handlers open a material
 * picker, toggle a panel's highlight and start a timer. OnModeSelectionChanged maps the creation
 * mode in sharedImageCombo to the enabled state of the size, offset and profile fields and to the
 * lock state of six link objects. OnToggleItemClick calls it again after a highlight toggle. The
 * first, second, fourth, sixth and eighth groups each follow the same chain: a mode combo chooses
 * between an image combo and a type combo, and that choice decides which of three shape combos
 * shows. Separate handlers pick between two detail combos for the first, third, fifth, seventh
 * groups. The visibility handlers keep no state of their own and only read current SelectedIndex
 * or Visible values, so calling one again gives the same result.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Catalogs;

namespace CS_Generate_window_frame_Net_m054
{
    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
        /// <summary>
        /// Enables the size, offset and profile inputs for the creation mode selected in
        /// sharedImageCombo, then locks the sizes that the picked points set. The unified size field and
        /// its checkbox stay enabled in every mode.
        /// </summary>
        private void OnModeSelectionChanged(object sender, EventArgs e)
        {
            // Each of the six branches sets all eight inputs, so the outcome never depends on the
            // mode that was selected before. An index of -1 or above 5 matches no branch and
            // leaves the enabled states as they were, while the lock rules below still run.
            if (this.sharedImageCombo.SelectedIndex == 0)
            {
                this.USSUnifiedSizeNetm054.Enabled = true;
                this.USSUnifiedSizeNetm054CheckBox.Enabled = true;

                this.HSSHeightNetm054.Enabled = true;
                this.WSSWidthNetm054.Enabled = true;
                this.OSSOffSetNetm054.Enabled = true;
                this.PJSPostJoinerOffSetNetm054.Enabled = true;
                this.PPSPostProfileNetm054.Enabled = true;
                this.CPSCorePostProfileNetm054.Enabled = true;
            }

            else if (this.sharedImageCombo.SelectedIndex == 1)
            {
                // Mode 1 differs from mode 0 only in disabling height and width. Modes 0 and 1 are
                // also the two modes that lock the first size group below.
                this.USSUnifiedSizeNetm054.Enabled = true;
                this.USSUnifiedSizeNetm054CheckBox.Enabled = true;

                this.HSSHeightNetm054.Enabled = false;
                this.WSSWidthNetm054.Enabled = false;
                this.OSSOffSetNetm054.Enabled = true;
                this.PJSPostJoinerOffSetNetm054.Enabled = true;
                this.PPSPostProfileNetm054.Enabled = true;
                this.CPSCorePostProfileNetm054.Enabled = true;
            }

            else if (this.sharedImageCombo.SelectedIndex == 2)
            {
                // Mode 2 is mode 0 with both profile fields disabled, and mode 3 is mode 1 with
                // both profile fields disabled.
                this.USSUnifiedSizeNetm054.Enabled = true;
                this.USSUnifiedSizeNetm054CheckBox.Enabled = true;

                this.HSSHeightNetm054.Enabled = true;
                this.WSSWidthNetm054.Enabled = true;
                this.OSSOffSetNetm054.Enabled = true;
                this.PJSPostJoinerOffSetNetm054.Enabled = true;
                this.PPSPostProfileNetm054.Enabled = false;
                this.CPSCorePostProfileNetm054.Enabled = false;
            }
            else if (this.sharedImageCombo.SelectedIndex == 3)
            {
                this.USSUnifiedSizeNetm054.Enabled = true;
                this.USSUnifiedSizeNetm054CheckBox.Enabled = true;

                this.HSSHeightNetm054.Enabled = false;
                this.WSSWidthNetm054.Enabled = false;
                this.OSSOffSetNetm054.Enabled = true;
                this.PJSPostJoinerOffSetNetm054.Enabled = true;
                this.PPSPostProfileNetm054.Enabled = false;
                this.CPSCorePostProfileNetm054.Enabled = false;
            }
            else if (this.sharedImageCombo.SelectedIndex == 4)
            {
                // Modes 4 and 5 repeat modes 0 and 1 but disable the two offset fields instead of
                // the profiles, so mode 5 leaves only the unified size and the two profiles
                // enabled.
                this.USSUnifiedSizeNetm054.Enabled = true;
                this.USSUnifiedSizeNetm054CheckBox.Enabled = true;

                this.HSSHeightNetm054.Enabled = true;
                this.WSSWidthNetm054.Enabled = true;
                this.OSSOffSetNetm054.Enabled = false;
                this.PJSPostJoinerOffSetNetm054.Enabled = false;
                this.PPSPostProfileNetm054.Enabled = true;
                this.CPSCorePostProfileNetm054.Enabled = true;
            }
            else if (this.sharedImageCombo.SelectedIndex == 5)
            {
                this.USSUnifiedSizeNetm054.Enabled = true;
                this.USSUnifiedSizeNetm054CheckBox.Enabled = true;

                this.HSSHeightNetm054.Enabled = false;
                this.WSSWidthNetm054.Enabled = false;
                this.OSSOffSetNetm054.Enabled = false;
                this.PJSPostJoinerOffSetNetm054.Enabled = false;
                this.PPSPostProfileNetm054.Enabled = true;
                this.CPSCorePostProfileNetm054.Enabled = true;
            }

            // Modes 0 and 1 lock the first size group (links one to three). Any other index,
            // including -1 when nothing is selected, frees all three.
            if (this.sharedImageCombo.SelectedIndex == 0 || this.sharedImageCombo.SelectedIndex == 1)
            {
                // The checks run from the highest link down. A count on linkThree locks only it,
                // even if linkTwo also has a count. A count on linkTwo alone locks two and three.
                // With no counts, all three are locked.
                if (linkThree.Count > 0)
                {
                    // Worked case: mode 1 with linkThree.Count 0 and linkTwo.Count 3 takes the
                    // middle branch. It locks linkThree and linkTwo and leaves linkOne free, and
                    // the else branch of the second group then frees links four to six.
                    linkThree.IsLocked = true;
                    linkTwo.IsLocked = false;
                    linkOne.IsLocked = false;
                }
                else if (linkTwo.Count > 0)
                {
                    linkThree.IsLocked = true;
                    linkTwo.IsLocked = true;
                    linkOne.IsLocked = false;
                }
                else
                {
                    linkThree.IsLocked = true;
                    linkTwo.IsLocked = true;
                    linkOne.IsLocked = true;
                }
            }
            else
            {
                linkThree.IsLocked = false;
                linkTwo.IsLocked = false;
                linkOne.IsLocked = false;
            }

            // Modes 0, 2 and 4 lock the second size group (links four to six), so mode 0 locks
            // both groups and mode 5 neither.
            if (this.sharedImageCombo.SelectedIndex == 0 || this.sharedImageCombo.SelectedIndex == 2 || this.sharedImageCombo.SelectedIndex == 4)
            {
                // This uses the same priority as the first group: linkSix wins over linkFive, and
                // only when neither has a count are all three locked.
                if (linkSix.Count > 0)
                {
                    linkSix.IsLocked = true;
                    linkFive.IsLocked = false;
                    linkFour.IsLocked = false;
                }
                else if (linkFive.Count > 0)
                {
                    // Worked case: mode 4 with linkSix.Count 0 and linkFive.Count 1 locks linkSix
                    // and linkFive and frees linkFour. In the same call the first group's else
                    // branch has already freed links one to three.
                    linkSix.IsLocked = true;
                    linkFive.IsLocked = true;
                    linkFour.IsLocked = false;
                }
                else
                {
                    linkSix.IsLocked = true;
                    linkFive.IsLocked = true;
                    linkFour.IsLocked = true;
                }
            }
            else
            {
                linkSix.IsLocked = false;
                linkFive.IsLocked = false;
                linkFour.IsLocked = false;
            }
        }

        /// <summary>
        /// Opens a material picker for the text box that pairs with the clicked button, and stores
        /// the chosen material back through the form's attribute methods.
        /// </summary>
        private void OnApplyAttributeClick(object sender, EventArgs e)
        {
            var pictureBox = sender as Button;
            // The text box is found by name. For example, a button named "buttonMaterial" maps to
            // the control "Material". Replace removes every case-sensitive occurrence of "button",
            // not only a prefix.
            var pictureBoxName = pictureBox.Name.Replace("button", string.Empty);

            // Find with true searches all nested containers. Only the first match is used, and if
            // no control has that name, indexing [0] throws.
            var textBox = this.Controls.Find(pictureBoxName, true)[0] as TextBox;

            MaterialPicker picker = new MaterialPicker(this);
            // GetAttributeValue and SetAttributeValue come from PluginFormBase. The picker's
            // result goes through the form's attribute handling rather than only into the text
            // box's Text.
            string value = this.GetAttributeValue<string>(textBox);
            value = picker.PickMaterial(value);

            this.SetAttributeValue(textBox, value);
        }

        /// <summary>
        /// Flips the highlight of one connection panel, chosen from the clicked picture box's name,
        /// then redraws the preview and recalculates the locks.
        /// </summary>
        private void OnToggleItemClick(object sender, EventArgs e)
        {
            var pictureBox = sender as PictureBox;
            // Removes the prefix returned by StringTable.bsu(7272) from the name and turns the
            // remaining one-based number into a zero-based index. For example, a remaining "3"
            // gives index 2. If anything other than an integer is left, int.Parse throws a
            // FormatException.
            int index = int.Parse(pictureBox.Name.Replace(StringTable.bsu(7272), string.Empty)) - 1;

            // The same index is resolved against both gridFrames and innerFrames by
            // ConnectionPanel.PickControl. Each click inverts IsHighlighted, so two clicks return
            // the panel to its earlier state.
            ConnectionPanel panel = ConnectionPanel.PickControl(index, this.gridFrames, this.innerFrames);
            panel.IsHighlighted = !panel.IsHighlighted;

            this.RefreshPreview();
            // This re-runs the mode rules after the toggle so that the locked sizes are
            // recalculated from the current Count values of the links.
            this.OnModeSelectionChanged(sender, e);
        }

        /// <summary>
        /// Only calls Start on mTimer_98 and does nothing else in this handler.
        /// </summary>
        private void OnStartClick(object sender, EventArgs e)
        {
            mTimer_98.Start();
        }

        /// <summary>
        /// Shows either the image combo or the type combo of the first group, together with its
        /// checkbox, never both. Modes 0 and 1 choose the image combo. Every other index, including
        /// -1 when nothing is selected, chooses the type combo.
        /// </summary>
        private void OnFirstSelectionChanged(object sender, EventArgs e)
        {
            int sindex = this.firstModeCombo.SelectedIndex;

            if (sindex == 0 || sindex == 1)
            {
                this.firstImageCheckBox.Visible = true;
                this.firstImageCombo.Visible = true;
                this.firstTypeCheckBox.Visible = false;
                this.firstTypeCombo.Visible = false;
            }

            else
            {
                this.firstImageCheckBox.Visible = false;
                this.firstImageCombo.Visible = false;
                this.firstTypeCheckBox.Visible = true;
                this.firstTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Chooses the first group's shape combo. It reads firstImageCombo.Visible rather than
        /// trusting sender, so it gives the same result whichever control raised the event.
        /// </summary>
        private void OnFirstVisibilityChanged(object sender, EventArgs e)
        {
            // In WinForms, Visible reads false while any parent container is hidden. So before the
            // form is shown, this check takes the else branch even if the image combo was set
            // visible.
            if (this.firstImageCombo.Visible)
            {
                // While the image combo is showing, shape A is the only shape combo shown,
                // whatever the type combo holds.
                this.firstShapeACombo.Visible = true;
                this.firstShapeACheckBox.Visible = true;
                this.firstShapeBCombo.Visible = false;
                this.firstShapeBCheckBox.Visible = false;
                this.firstShapeCCombo.Visible = false;
                this.firstShapeCCheckBox.Visible = false;
            }

            else
            {
                // With the image combo hidden, the type combo decides, so the choice is delegated
                // to the index handler. That handler ignores sender and e.
                this.OnFirstIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Maps the first group's type index to one shape combo. Index 0 gives shape A, 1 gives
        /// shape B, and 2 or 3 both give shape C.
        /// </summary>
        private void OnFirstIndexChanged(object sender, EventArgs e)
        {
            int sindex = this.firstTypeCombo.SelectedIndex;

            // An index outside 0 to 3, such as -1 after the list is cleared, matches no branch and
            // leaves the three shape combos as they were.
            if (sindex == 0)
            {
                this.firstShapeACombo.Visible = true;
                this.firstShapeACheckBox.Visible = true;
                this.firstShapeBCombo.Visible = false;
                this.firstShapeBCheckBox.Visible = false;
                this.firstShapeCCombo.Visible = false;
                this.firstShapeCCheckBox.Visible = false;
            }
            else if (sindex == 1)
            {
                this.firstShapeACombo.Visible = false;
                this.firstShapeACheckBox.Visible = false;
                this.firstShapeBCombo.Visible = true;
                this.firstShapeBCheckBox.Visible = true;
                this.firstShapeCCombo.Visible = false;
                this.firstShapeCCheckBox.Visible = false;
            }
            else if (sindex == 2 || sindex == 3)
            {
                this.firstShapeACombo.Visible = false;
                this.firstShapeACheckBox.Visible = false;
                this.firstShapeBCombo.Visible = false;
                this.firstShapeBCheckBox.Visible = false;
                this.firstShapeCCombo.Visible = true;
                this.firstShapeCCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Picks between the first group's two detail combos from the sender's selection. It
        /// assumes the sender is a ComboBox; for any other sender the cast gives null and the
        /// Visible read throws.
        /// </summary>
        private void OnFirstComboVisibilityChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            // Nothing changes while the sender is hidden, so a hidden combo cannot overwrite the
            // detail choice made by a visible one.
            if (comboBox.Visible)
            {
                // Index 0 shows detail A. Every other index, including -1 with no selection, shows
                // detail B.
                if (comboBox.SelectedIndex == 0)
                {
                    this.firstDetailACombo.Visible = true;
                    this.firstDetailACheckBox.Visible = true;
                    this.firstDetailBCombo.Visible = false;
                    this.firstDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.firstDetailACombo.Visible = false;
                    this.firstDetailACheckBox.Visible = false;
                    this.firstDetailBCombo.Visible = true;
                    this.firstDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Gives the same detail A or B choice as the ComboBox handler, for an ImageListComboBox
        /// sender. Both handlers write the same four first-group detail controls.
        /// </summary>
        private void OnFirstImageComboVisibilityChanged(object sender, EventArgs e)
        {
            ImageListComboBox imageComboBox = sender as ImageListComboBox;

            if (imageComboBox.Visible)
            {
                if (imageComboBox.SelectedIndex == 0)
                {
                    this.firstDetailACombo.Visible = true;
                    this.firstDetailACheckBox.Visible = true;
                    this.firstDetailBCombo.Visible = false;
                    this.firstDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.firstDetailACombo.Visible = false;
                    this.firstDetailACheckBox.Visible = false;
                    this.firstDetailBCombo.Visible = true;
                    this.firstDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Second group's copy of the first group's mode logic. Modes 0 and 1 show the image combo,
        /// and any other index, including -1, shows the type combo.
        /// </summary>
        private void OnSecondSelectionChanged(object sender, EventArgs e)
        {
            int sindex = this.secondModeCombo.SelectedIndex;

            if (sindex == 0 || sindex == 1)
            {
                this.secondImageCheckBox.Visible = true;
                this.secondImageCombo.Visible = true;
                this.secondTypeCheckBox.Visible = false;
                this.secondTypeCombo.Visible = false;
            }

            else
            {
                this.secondImageCheckBox.Visible = false;
                this.secondImageCombo.Visible = false;
                this.secondTypeCheckBox.Visible = true;
                this.secondTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Reads secondImageCombo.Visible directly. That is false whenever a parent is hidden, and
        /// then the type combo's index is used instead.
        /// </summary>
        private void OnSecondVisibilityChanged(object sender, EventArgs e)
        {
            if (this.secondImageCombo.Visible)
            {
                this.secondShapeACombo.Visible = true;
                this.secondShapeACheckBox.Visible = true;
                this.secondShapeBCombo.Visible = false;
                this.secondShapeBCheckBox.Visible = false;
                this.secondShapeCCombo.Visible = false;
                this.secondShapeCCheckBox.Visible = false;
            }

            else
            {
                this.OnSecondIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Type index 0 shows shape A, 1 shows shape B, and 2 or 3 show shape C. Any other index
        /// leaves the second group's shape combos unchanged.
        /// </summary>
        private void OnSecondIndexChanged(object sender, EventArgs e)
        {
            int sindex = this.secondTypeCombo.SelectedIndex;

            if (sindex == 0)
            {
                this.secondShapeACombo.Visible = true;
                this.secondShapeACheckBox.Visible = true;
                this.secondShapeBCombo.Visible = false;
                this.secondShapeBCheckBox.Visible = false;
                this.secondShapeCCombo.Visible = false;
                this.secondShapeCCheckBox.Visible = false;
            }
            else if (sindex == 1)
            {
                this.secondShapeACombo.Visible = false;
                this.secondShapeACheckBox.Visible = false;
                this.secondShapeBCombo.Visible = true;
                this.secondShapeBCheckBox.Visible = true;
                this.secondShapeCCombo.Visible = false;
                this.secondShapeCCheckBox.Visible = false;
            }
            else if (sindex == 2 || sindex == 3)
            {
                this.secondShapeACombo.Visible = false;
                this.secondShapeACheckBox.Visible = false;
                this.secondShapeBCombo.Visible = false;
                this.secondShapeBCheckBox.Visible = false;
                this.secondShapeCCombo.Visible = true;
                this.secondShapeCCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Only acts while the sender is visible. Index 0 shows the third group's detail A, and any
        /// other index, including -1, shows detail B.
        /// </summary>
        private void OnThirdComboVisibilityChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    this.thirdDetailACombo.Visible = true;
                    this.thirdDetailACheckBox.Visible = true;
                    this.thirdDetailBCombo.Visible = false;
                    this.thirdDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.thirdDetailACombo.Visible = false;
                    this.thirdDetailACheckBox.Visible = false;
                    this.thirdDetailBCombo.Visible = true;
                    this.thirdDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Same A or B rule as the ComboBox handler for the third group, for an ImageListComboBox
        /// sender. A sender of another type makes the cast null and the Visible read throw.
        /// </summary>
        private void OnThirdImageComboVisibilityChanged(object sender, EventArgs e)
        {
            ImageListComboBox imageComboBox = sender as ImageListComboBox;

            if (imageComboBox.Visible)
            {
                if (imageComboBox.SelectedIndex == 0)
                {
                    this.thirdDetailACombo.Visible = true;
                    this.thirdDetailACheckBox.Visible = true;
                    this.thirdDetailBCombo.Visible = false;
                    this.thirdDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.thirdDetailACombo.Visible = false;
                    this.thirdDetailACheckBox.Visible = false;
                    this.thirdDetailBCombo.Visible = true;
                    this.thirdDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Fourth group's mode switch. Indexes 0 and 1 show the image combo and its checkbox.
        /// Anything else shows the type combo and its checkbox.
        /// </summary>
        private void OnFourthSelectionChanged(object sender, EventArgs e)
        {
            int sindex = this.fourthModeCombo.SelectedIndex;

            if (sindex == 0 || sindex == 1)
            {
                this.fourthImageCheckBox.Visible = true;
                this.fourthImageCombo.Visible = true;
                this.fourthTypeCheckBox.Visible = false;
                this.fourthTypeCombo.Visible = false;
            }

            else
            {
                this.fourthImageCheckBox.Visible = false;
                this.fourthImageCombo.Visible = false;
                this.fourthTypeCheckBox.Visible = true;
                this.fourthTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// With the fourth image combo showing, only shape A is shown. Otherwise the type combo's
        /// index decides through OnFourthIndexChanged.
        /// </summary>
        private void OnFourthVisibilityChanged(object sender, EventArgs e)
        {
            if (this.fourthImageCombo.Visible)
            {
                this.fourthShapeACombo.Visible = true;
                this.fourthShapeACheckBox.Visible = true;
                this.fourthShapeBCombo.Visible = false;
                this.fourthShapeBCheckBox.Visible = false;
                this.fourthShapeCCombo.Visible = false;
                this.fourthShapeCCheckBox.Visible = false;
            }

            else
            {
                this.OnFourthIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Indexes 0 and 1 map to shapes A and B, and both 2 and 3 map to shape C. Other indexes
        /// leave the current shape combos visible as they were.
        /// </summary>
        private void OnFourthIndexChanged(object sender, EventArgs e)
        {
            int sindex = this.fourthTypeCombo.SelectedIndex;

            if (sindex == 0)
            {
                this.fourthShapeACombo.Visible = true;
                this.fourthShapeACheckBox.Visible = true;
                this.fourthShapeBCombo.Visible = false;
                this.fourthShapeBCheckBox.Visible = false;
                this.fourthShapeCCombo.Visible = false;
                this.fourthShapeCCheckBox.Visible = false;
            }
            else if (sindex == 1)
            {
                this.fourthShapeACombo.Visible = false;
                this.fourthShapeACheckBox.Visible = false;
                this.fourthShapeBCombo.Visible = true;
                this.fourthShapeBCheckBox.Visible = true;
                this.fourthShapeCCombo.Visible = false;
                this.fourthShapeCCheckBox.Visible = false;
            }
            else if (sindex == 2 || sindex == 3)
            {
                this.fourthShapeACombo.Visible = false;
                this.fourthShapeACheckBox.Visible = false;
                this.fourthShapeBCombo.Visible = false;
                this.fourthShapeBCheckBox.Visible = false;
                this.fourthShapeCCombo.Visible = true;
                this.fourthShapeCCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Hidden senders are ignored. A visible sender at index 0 shows the fifth group's detail
        /// A, and at any other index it shows detail B.
        /// </summary>
        private void OnFifthComboVisibilityChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    this.fifthDetailACombo.Visible = true;
                    this.fifthDetailACheckBox.Visible = true;
                    this.fifthDetailBCombo.Visible = false;
                    this.fifthDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.fifthDetailACombo.Visible = false;
                    this.fifthDetailACheckBox.Visible = false;
                    this.fifthDetailBCombo.Visible = true;
                    this.fifthDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// ImageListComboBox counterpart of the fifth group's detail rule. Whichever of the two
        /// handlers runs last sets the fifth group's detail combos.
        /// </summary>
        private void OnFifthImageComboVisibilityChanged(object sender, EventArgs e)
        {
            ImageListComboBox imageComboBox = sender as ImageListComboBox;

            if (imageComboBox.Visible)
            {
                if (imageComboBox.SelectedIndex == 0)
                {
                    this.fifthDetailACombo.Visible = true;
                    this.fifthDetailACheckBox.Visible = true;
                    this.fifthDetailBCombo.Visible = false;
                    this.fifthDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.fifthDetailACombo.Visible = false;
                    this.fifthDetailACheckBox.Visible = false;
                    this.fifthDetailBCombo.Visible = true;
                    this.fifthDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Sixth group's mode switch. Indexes 0 and 1 show the image combo, and every other index,
        /// -1 included, shows the type combo.
        /// </summary>
        private void OnSixthSelectionChanged(object sender, EventArgs e)
        {
            int sindex = this.sixthModeCombo.SelectedIndex;

            if (sindex == 0 || sindex == 1)
            {
                this.sixthImageCheckBox.Visible = true;
                this.sixthImageCombo.Visible = true;
                this.sixthTypeCheckBox.Visible = false;
                this.sixthTypeCombo.Visible = false;
            }

            else
            {
                this.sixthImageCheckBox.Visible = false;
                this.sixthImageCombo.Visible = false;
                this.sixthTypeCheckBox.Visible = true;
                this.sixthTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Shape A is forced while the sixth image combo is visible, including visible through its
        /// parents. Otherwise the choice is delegated to the type index handler.
        /// </summary>
        private void OnSixthVisibilityChanged(object sender, EventArgs e)
        {
            if (this.sixthImageCombo.Visible)
            {
                this.sixthShapeACombo.Visible = true;
                this.sixthShapeACheckBox.Visible = true;
                this.sixthShapeBCombo.Visible = false;
                this.sixthShapeBCheckBox.Visible = false;
                this.sixthShapeCCombo.Visible = false;
                this.sixthShapeCCheckBox.Visible = false;
            }

            else
            {
                this.OnSixthIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Indexes 0 to 3 choose shape A, B, C or C for the sixth group. Any other index leaves the
        /// shape combos unchanged.
        /// </summary>
        private void OnSixthIndexChanged(object sender, EventArgs e)
        {
            int sindex = this.sixthTypeCombo.SelectedIndex;

            if (sindex == 0)
            {
                this.sixthShapeACombo.Visible = true;
                this.sixthShapeACheckBox.Visible = true;
                this.sixthShapeBCombo.Visible = false;
                this.sixthShapeBCheckBox.Visible = false;
                this.sixthShapeCCombo.Visible = false;
                this.sixthShapeCCheckBox.Visible = false;
            }
            else if (sindex == 1)
            {
                this.sixthShapeACombo.Visible = false;
                this.sixthShapeACheckBox.Visible = false;
                this.sixthShapeBCombo.Visible = true;
                this.sixthShapeBCheckBox.Visible = true;
                this.sixthShapeCCombo.Visible = false;
                this.sixthShapeCCheckBox.Visible = false;
            }
            else if (sindex == 2 || sindex == 3)
            {
                this.sixthShapeACombo.Visible = false;
                this.sixthShapeACheckBox.Visible = false;
                this.sixthShapeBCombo.Visible = false;
                this.sixthShapeBCheckBox.Visible = false;
                this.sixthShapeCCombo.Visible = true;
                this.sixthShapeCCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Ignores a hidden sender. Index 0 shows the seventh group's detail A, and every other
        /// index shows detail B.
        /// </summary>
        private void OnSeventhComboVisibilityChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    this.seventhDetailACombo.Visible = true;
                    this.seventhDetailACheckBox.Visible = true;
                    this.seventhDetailBCombo.Visible = false;
                    this.seventhDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.seventhDetailACombo.Visible = false;
                    this.seventhDetailACheckBox.Visible = false;
                    this.seventhDetailBCombo.Visible = true;
                    this.seventhDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// ImageListComboBox version of the seventh group's detail rule. It writes the same four
        /// controls as the ComboBox version.
        /// </summary>
        private void OnSeventhImageComboVisibilityChanged(object sender, EventArgs e)
        {
            ImageListComboBox imageComboBox = sender as ImageListComboBox;

            if (imageComboBox.Visible)
            {
                if (imageComboBox.SelectedIndex == 0)
                {
                    this.seventhDetailACombo.Visible = true;
                    this.seventhDetailACheckBox.Visible = true;
                    this.seventhDetailBCombo.Visible = false;
                    this.seventhDetailBCheckBox.Visible = false;
                }
                else
                {
                    this.seventhDetailACombo.Visible = false;
                    this.seventhDetailACheckBox.Visible = false;
                    this.seventhDetailBCombo.Visible = true;
                    this.seventhDetailBCheckBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Eighth group's mode switch, with the same rule as the other groups: modes 0 and 1 show
        /// the image combo, and everything else shows the type combo.
        /// </summary>
        private void OnEighthSelectionChanged(object sender, EventArgs e)
        {
            int sindex = this.eighthModeCombo.SelectedIndex;

            if (sindex == 0 || sindex == 1)
            {
                this.eighthImageCheckBox.Visible = true;
                this.eighthImageCombo.Visible = true;
                this.eighthTypeCheckBox.Visible = false;
                this.eighthTypeCombo.Visible = false;
            }

            else
            {
                this.eighthImageCheckBox.Visible = false;
                this.eighthImageCombo.Visible = false;
                this.eighthTypeCheckBox.Visible = true;
                this.eighthTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// While the eighth image combo is visible, shape A is the only shape combo shown.
        /// Otherwise the type combo's index decides.
        /// </summary>
        private void OnEighthVisibilityChanged(object sender, EventArgs e)
        {
            if (this.eighthImageCombo.Visible)
            {
                this.eighthShapeACombo.Visible = true;
                this.eighthShapeACheckBox.Visible = true;
                this.eighthShapeBCombo.Visible = false;
                this.eighthShapeBCheckBox.Visible = false;
                this.eighthShapeCCombo.Visible = false;
                this.eighthShapeCCheckBox.Visible = false;
            }

            else
            {
                this.OnEighthIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Last of the type-index handlers. Index 0 gives shape A, 1 gives shape B, and 2 or 3 give
        /// shape C. Any other value keeps the eighth group's current shape combos.
        /// </summary>
        private void OnEighthIndexChanged(object sender, EventArgs e)
        {
            int sindex = this.eighthTypeCombo.SelectedIndex;

            if (sindex == 0)
            {
                this.eighthShapeACombo.Visible = true;
                this.eighthShapeACheckBox.Visible = true;
                this.eighthShapeBCombo.Visible = false;
                this.eighthShapeBCheckBox.Visible = false;
                this.eighthShapeCCombo.Visible = false;
                this.eighthShapeCCheckBox.Visible = false;
            }
            else if (sindex == 1)
            {
                this.eighthShapeACombo.Visible = false;
                this.eighthShapeACheckBox.Visible = false;
                this.eighthShapeBCombo.Visible = true;
                this.eighthShapeBCheckBox.Visible = true;
                this.eighthShapeCCombo.Visible = false;
                this.eighthShapeCCheckBox.Visible = false;
            }
            else if (sindex == 2 || sindex == 3)
            {
                this.eighthShapeACombo.Visible = false;
                this.eighthShapeACheckBox.Visible = false;
                this.eighthShapeBCombo.Visible = false;
                this.eighthShapeBCheckBox.Visible = false;
                this.eighthShapeCCombo.Visible = true;
                this.eighthShapeCCheckBox.Visible = true;
            }
        }
    }
}
