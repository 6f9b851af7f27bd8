using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Generate_window_frame_Net_m054;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;
using Xunit;

public class DialogTests
{
    [Fact]
    public void Opening_builds_the_members_the_regions_and_the_tabs()
    {
        using (var dialog = new Dialog())
        {
            Assert.Equal(24, dialog.Get<List<ConnectionPanel>>("frameParts").Count);
            Assert.Equal(36, dialog.Get<List<PictureOutline>>("frameRegions").Count);
            TabControl tabs = dialog.Get<TabControl>("mainTabs");
            Assert.Equal(14, tabs.TabPages.Count);
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.Equal("PictureAmount0", dialog.Count);
            Assert.Empty(dialog.Highlighted());
        }
    }

    [Fact]
    public void Highlighting_an_opening_numbers_it_in_the_preview_and_counts_its_sizes()
    {
        using (var dialog = new Dialog())
        {
            // The opening in the middle column of the first row.
            dialog.Highlight(2, 5, 14, 15);

            Assert.Equal("PictureAmount1", dialog.Count);
            Assert.NotNull(dialog.Get<PictureBox>("pictureTwo").Image);
            // Every member counts for the link fields after its first; the opening's restore pass
            // counted one for linkOne and linkFour.
            Assert.Equal(new[] { 1, 3, 0, 1, 0, 0 }, new[] { "linkOne", "linkTwo", "linkThree", "linkFour", "linkFive", "linkSix" }
                .Select(link => dialog.Get<ConnectionPanel.OptionControl>(link).Count));
            Assert.True(dialog.Control<ComboBox>("PictureBox2ComboBox").Enabled);
            Assert.False(dialog.Get<ImageListComboBox>("comboTwo").Visible);
        }
    }

    [Fact]
    public void Check_all_shows_the_junctions_and_numbers_every_cell_and_clear_all_undoes_it()
    {
        using (var dialog = new Dialog())
        {
            // The member numbers fit a 3 by 3 grid: 1 to 12 are four rows of three horizontal
            // members and 13 to 24 three rows of four vertical ones, so all 24 close 9 cells.
            dialog.Call("CheckAllParts");
            Assert.Equal(24, dialog.Highlighted().Length);
            Assert.Equal("PictureAmount9", dialog.Count);
            Assert.All(new[] { "comboOne", "comboTwo", "comboThree", "comboFour" }, name => Assert.True(dialog.Get<ImageListComboBox>(name).Visible));

            dialog.Call("UncheckAllParts");
            Assert.Empty(dialog.Highlighted());
            Assert.Equal("PictureAmount0", dialog.Count);
            Assert.False(dialog.Get<ImageListComboBox>("comboOne").Visible);
        }
    }

    [Fact]
    public void Mirror_moves_an_opening_without_right_edge_members_one_column_right()
    {
        using (var dialog = new Dialog())
        {
            // The first cell: top 1, bottom 4, left 13, right 14.
            dialog.Highlight(1, 4, 13, 14);
            dialog.Call("ApplyPartPairings");

            // One column to the right the same cell is top 2, bottom 5, left 14, right 15.
            Assert.Equal(new[] { 2, 5, 14, 15 }, dialog.Highlighted());
            Assert.Equal("PictureAmount1", dialog.Count);
        }
    }

    [Fact]
    public void Input_type_locks_the_sizes_and_offsets_that_the_picked_points_set()
    {
        using (var dialog = new Dialog())
        {
            dialog.Highlight(2, 5, 14, 15);
            // Each input type below disables a different set of boxes, so each index is checked on
            // its own after the last one.
            ComboBox inputType = dialog.Get<ImageListComboBox>("sharedImageCombo");

            inputType.SelectedIndex = 1;
            Assert.Equal(new[] { false, true }, new[] { dialog.Get<TextBox>("valueBoxTwo").Enabled, dialog.Get<TextBox>("valueBoxFour").Enabled });
            Assert.False(dialog.Get<TextBox>("HSSHeightNetm054").Enabled);
            Assert.True(dialog.Get<TextBox>("OSSOffSetNetm054").Enabled);

            inputType.SelectedIndex = 4;
            Assert.Equal(new[] { true, false }, new[] { dialog.Get<TextBox>("valueBoxTwo").Enabled, dialog.Get<TextBox>("valueBoxFour").Enabled });
            Assert.False(dialog.Get<TextBox>("OSSOffSetNetm054").Enabled);
            Assert.True(dialog.Get<TextBox>("HSSHeightNetm054").Enabled);

            inputType.SelectedIndex = 3;
            Assert.Equal(new[] { true, true }, new[] { dialog.Get<TextBox>("valueBoxTwo").Enabled, dialog.Get<TextBox>("valueBoxFour").Enabled });
            Assert.False(dialog.Get<TextBox>("PPSPostProfileNetm054").Enabled);
        }
    }

    /// <summary>
    /// The P1 and P6 panels name their combos differently; each row gives its fields in the same
    /// roles, so one body checks both panels.
    /// </summary>
    [Theory]
    [InlineData("P1", "firstModeCombo", "firstImageCombo", "firstTypeCombo", "firstShapeACombo", "firstShapeBCombo", "firstShapeCCombo", "firstDetailACombo", "firstDetailBCombo")]
    [InlineData("P6", "pulldown_98_x", "pulldown_96_x", "pulldown_90_x", "pulldown_86_x", "pulldown_100_x", "pulldown_97_x", "tabpage_x1", "tabpage_x3")]
    public void A_panels_mode_and_type_show_the_matching_combos(string tab, string mode, string image, string type, string shapeA, string shapeB, string shapeC, string detailA, string detailB)
    {
        using (var dialog = new Dialog())
        {
            // The tab is shown first because Control.Visible reads false for any control whose
            // parent is hidden, which would fail every Visible assert.
            dialog.Get<TabControl>("mainTabs").SelectedTab = dialog.Control<TabPage>(tab + "Tab");
            ComboBox Combo(string field) => dialog.Get<ComboBox>(field);

            // Mode 1 shows the image combo, mode 2 the type combo; shape B at index 1 swaps detail
            // A for detail B, and type 3 brings up shape C.
            Combo(mode).SelectedIndex = 1;
            Assert.True(Combo(image).Visible, "image");
            Assert.False(Combo(type).Visible);
            Assert.True(Combo(shapeA).Visible, "shapeA");

            Combo(mode).SelectedIndex = 2;
            Combo(type).SelectedIndex = 1;
            Assert.False(Combo(image).Visible);
            Assert.True(Combo(type).Visible, "type");
            Assert.Equal(new[] { false, true, false }, new[] { Combo(shapeA).Visible, Combo(shapeB).Visible, Combo(shapeC).Visible });
            Assert.True(Combo(detailA).Visible, "detailA");

            Combo(shapeB).SelectedIndex = 1;
            Assert.True(Combo(detailB).Visible, "detailB");
            Assert.False(Combo(detailA).Visible);

            Combo(type).SelectedIndex = 3;
            Assert.True(Combo(shapeC).Visible, "shapeC");
        }
    }

    [Fact]
    public void Apply_saves_every_attribute_for_the_run_and_Get_gives_the_values_back()
    {
        using (var dialog = new Dialog())
        {
            dialog.Get<TextBox>("valueBoxOne").Text = "1500";
            dialog.Control<TextBox>("Material3").Text = "S355J2";
            dialog.Get<ComboBox>("firstModeCombo").SelectedIndex = 2;
            dialog.Get<ComboBox>("sectionSideCombo").SelectedIndex = 1;
            dialog.Form.Apply();

            Dictionary<string, string> saved = AttributesFile.Read(dialog.Form.AttributesPath);
            // Every public field of StructuresData needs a StructuresFieldAttribute, or
            // GetCustomAttribute gives null and this line throws; saved keys must match those
            // names exactly, none extra or missing.
            IEnumerable<string> fields = typeof(StructuresData).GetFields().Select(f => f.GetCustomAttribute<StructuresFieldAttribute>().AttributeName);
            Assert.Equal(fields.OrderBy(n => n), saved.Keys.OrderBy(n => n));
            StructuresData data = AttributesFile.Fill<StructuresData>(saved);
            // The text "1500" comes back as the double 1500.0 because Fill parses the saved text
            // as a double.
            Assert.Equal(new object[] { 1500.0, "S355J2", 2, 1 }, new object[] { data.ColOneWidth, data.Material3, data.P1EntityType, data.IncludeSide });

            // The controls are changed before Get, so the asserts after it only pass if Get takes
            // the values from the saved file.
            dialog.Get<TextBox>("valueBoxOne").Text = "1";
            dialog.Control<TextBox>("Material3").Text = "";
            dialog.Get<ComboBox>("firstModeCombo").SelectedIndex = 0;
            dialog.Form.Get();
            Assert.Equal("1500", dialog.Get<TextBox>("valueBoxOne").Text);
            Assert.Equal("S355J2", dialog.Control<TextBox>("Material3").Text);
            Assert.Equal(2, dialog.Get<ComboBox>("firstModeCombo").SelectedIndex);
        }
    }

    [Fact]
    public void Profile_picker_offers_the_catalogs_parametric_profiles()
    {
        using (var dialog = new Dialog())
        using (var timer = new Timer { Interval = 50 })
        {
            // The picker is modal: the timer picks the parametric prefix in it and confirms.
            timer.Tick += (sender, e) =>
            {
                Form picker = Application.OpenForms.OfType<ProfileSelectionForm>().FirstOrDefault();
                if (picker == null) return;
                timer.Stop();
                picker.Controls.OfType<ListBox>().Single().SelectedItem = "PL";
                // Setting DialogResult closes the modal picker and lets PerformClick below return.
                picker.DialogResult = DialogResult.OK;
            };
            timer.Start();
            Button button = dialog.Control<Button>("Profile1_fileSelect");
            // PerformClick only clicks a button that can be selected, which needs its tab page
            // shown.
            dialog.Get<TabControl>("mainTabs").SelectedTab = (TabPage)button.Parent;
            button.PerformClick();

            Assert.Equal("PL", dialog.Control<TextBox>("Profile1").Text);
        }
    }

    [Fact]
    public void Get_restores_the_highlights_from_an_attributes_file()
    {
        string path = Path.GetTempFileName();
        // The attributes file beside the test assembly is copied to a temporary path, and the
        // dialog reads that copy.
        File.Copy(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(DialogTests).Assembly.CodeBase).LocalPath), "frame.attributes"), path, true);
        // The opening path ends in ".none" after a temporary file name, so no file exists under it
        // when the dialog opens.
        using (var dialog = new Dialog(Path.GetTempFileName() + ".none"))
        {
            dialog.Form.AttributesPath = path;
            dialog.Control<Button>("GetButton").PerformClick();
            // The restore ends on a timer tick, so the test pumps until the count label reaches
            // two.
            dialog.PumpUntil(() => dialog.Count == "PictureAmount2");

            // Two cells in the first row, columns 1 and 2, share member 14: 4 + 4 - 1 = 7 members.
            Assert.Equal(new[] { 1, 2, 4, 5, 13, 14, 15 }, dialog.Highlighted());
            Assert.Equal(System.Drawing.Color.Orange, dialog.Control<PictureBox>("PictureBox13").BackColor);
            Assert.Equal("100*60", dialog.Control<TextBox>("Profile1").Text);
        }
    }
}
