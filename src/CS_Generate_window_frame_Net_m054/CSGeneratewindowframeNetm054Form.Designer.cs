// Designer part of the dialog: declares, lays out, binds and wires the controls that the form files
// use. Attribute controls are bound by their StructuresData names; regular rows are built in loops.
namespace CS_Generate_window_frame_Net_m054
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog.UIControls;

    public partial class CSGeneratewindowframeNetm054Form
    {
        private IContainer components;
        private Timer mTimer_98;
        private ImageList itemImages;
        private HelpProvider helpProvider = new HelpProvider();
        private Panel saveLoad = new Panel();
        private Label versionLabel = new Label(), countLabel = new Label();
        private TabControl mainTabs = new TabControl();
        private TabPage previewTab = new TabPage();
        private PictureBox previewPicture = new PictureBox(), pictureOne = new PictureBox(), pictureTwo = new PictureBox(), pictureThree = new PictureBox(), pictureFour = new PictureBox(), pictureFive = new PictureBox(), pictureSix = new PictureBox(), pictureSeven = new PictureBox(), pictureEight = new PictureBox(), pictureNine = new PictureBox();
        private TextBox commonTextBox = new TextBox(), sharedLimitBox = new TextBox(), sharedValueBox = new TextBox();
        private TextBox valueBoxOne = new TextBox(), valueBoxTwo = new TextBox(), valueBoxThree = new TextBox(), valueBoxFour = new TextBox(), valueBoxFive = new TextBox(), valueBoxSix = new TextBox();
        private CheckBox checkOneLink = new CheckBox(), checkTwoLink = new CheckBox(), checkThreeLink = new CheckBox(), checkFourLink = new CheckBox(), checkFiveLink = new CheckBox(), checkSixLink = new CheckBox();
        private ImageListComboBox comboOne = new ImageListComboBox(), comboTwo = new ImageListComboBox(), comboThree = new ImageListComboBox(), comboFour = new ImageListComboBox(), sharedImageCombo = new ImageListComboBox();
        private CheckBox optionOne = new CheckBox(), optionTwo = new CheckBox(), optionThree = new CheckBox(), optionFour = new CheckBox();
        private TextBox USSUnifiedSizeNetm054 = new TextBox(), HSSHeightNetm054 = new TextBox(), OSSOffSetNetm054 = new TextBox(), PPSPostProfileNetm054 = new TextBox();
        private CheckBox USSUnifiedSizeNetm054CheckBox = new CheckBox(), WSSWidthNetm054 = new CheckBox(), PJSPostJoinerOffSetNetm054 = new CheckBox(), CPSCorePostProfileNetm054 = new CheckBox();
        private ComboBox modeCombo = new ComboBox(), sectionCombo = new ComboBox(), sectionSideCombo = new ComboBox();
        private TextBox altValueBox = new TextBox(), countTextBox = new TextBox(), lengthBox = new TextBox(), widthBox = new TextBox(), depthBox = new TextBox(), heightBox = new TextBox(), cornerBox = new TextBox(), offsetBox = new TextBox(), extraBox = new TextBox();
        private CheckBox altCheck = new CheckBox(), sectionCheck = new CheckBox(), flagOne = new CheckBox(), flagTwo = new CheckBox(), flagThree = new CheckBox(), flagFour = new CheckBox(), flagFive = new CheckBox(), flagSix = new CheckBox(), flagSeven = new CheckBox();
        private Button resetButton = new Button(), clearButton = new Button();
        private ComboBox firstModeCombo = new ComboBox(), firstTypeCombo = new ComboBox(), firstShapeBCombo = new ComboBox(), firstShapeCCombo = new ComboBox(), firstDetailACombo = new ComboBox(), firstDetailBCombo = new ComboBox();
        private ImageListComboBox firstImageCombo = new ImageListComboBox(), firstShapeACombo = new ImageListComboBox();
        private CheckBox firstImageCheckBox = new CheckBox(), firstTypeCheckBox = new CheckBox(), firstShapeACheckBox = new CheckBox(), firstShapeBCheckBox = new CheckBox(), firstShapeCCheckBox = new CheckBox(), firstDetailACheckBox = new CheckBox(), firstDetailBCheckBox = new CheckBox();
        private ComboBox secondModeCombo = new ComboBox(), secondTypeCombo = new ComboBox(), secondShapeBCombo = new ComboBox(), secondShapeCCombo = new ComboBox(), thirdDetailACombo = new ComboBox(), thirdDetailBCombo = new ComboBox();
        private ImageListComboBox secondImageCombo = new ImageListComboBox(), secondShapeACombo = new ImageListComboBox();
        private CheckBox secondImageCheckBox = new CheckBox(), secondTypeCheckBox = new CheckBox(), secondShapeACheckBox = new CheckBox(), secondShapeBCheckBox = new CheckBox(), secondShapeCCheckBox = new CheckBox(), thirdDetailACheckBox = new CheckBox(), thirdDetailBCheckBox = new CheckBox();
        private ComboBox fourthModeCombo = new ComboBox(), fourthTypeCombo = new ComboBox(), fourthShapeBCombo = new ComboBox(), fourthShapeCCombo = new ComboBox(), fifthDetailACombo = new ComboBox(), fifthDetailBCombo = new ComboBox();
        private ImageListComboBox fourthImageCombo = new ImageListComboBox(), fourthShapeACombo = new ImageListComboBox();
        private CheckBox fourthImageCheckBox = new CheckBox(), fourthTypeCheckBox = new CheckBox(), fourthShapeACheckBox = new CheckBox(), fourthShapeBCheckBox = new CheckBox(), fourthShapeCCheckBox = new CheckBox(), fifthDetailACheckBox = new CheckBox(), fifthDetailBCheckBox = new CheckBox();
        private ComboBox sixthModeCombo = new ComboBox(), sixthTypeCombo = new ComboBox(), sixthShapeBCombo = new ComboBox(), sixthShapeCCombo = new ComboBox(), seventhDetailACombo = new ComboBox(), seventhDetailBCombo = new ComboBox();
        private ImageListComboBox sixthImageCombo = new ImageListComboBox(), sixthShapeACombo = new ImageListComboBox();
        private CheckBox sixthImageCheckBox = new CheckBox(), sixthTypeCheckBox = new CheckBox(), sixthShapeACheckBox = new CheckBox(), sixthShapeBCheckBox = new CheckBox(), sixthShapeCCheckBox = new CheckBox(), seventhDetailACheckBox = new CheckBox(), seventhDetailBCheckBox = new CheckBox();
        private ComboBox eighthModeCombo = new ComboBox(), eighthTypeCombo = new ComboBox(), eighthShapeBCombo = new ComboBox(), eighthShapeCCombo = new ComboBox(), tabpage_ls1 = new ComboBox(), tabpage_ls3 = new ComboBox();
        private ImageListComboBox eighthImageCombo = new ImageListComboBox(), eighthShapeACombo = new ImageListComboBox();
        private CheckBox eighthImageCheckBox = new CheckBox(), eighthTypeCheckBox = new CheckBox(), eighthShapeACheckBox = new CheckBox(), eighthShapeBCheckBox = new CheckBox(), eighthShapeCCheckBox = new CheckBox(), tabpage_ls2 = new CheckBox(), tab_ls = new CheckBox();
        private ComboBox pulldown_98_x = new ComboBox(), pulldown_90_x = new ComboBox(), pulldown_100_x = new ComboBox(), pulldown_97_x = new ComboBox(), tabpage_x1 = new ComboBox(), tabpage_x3 = new ComboBox();
        private ImageListComboBox pulldown_96_x = new ImageListComboBox(), pulldown_86_x = new ImageListComboBox();
        private CheckBox checkBox_95_x = new CheckBox(), label_90_x = new CheckBox(), pulldown_85_x = new CheckBox(), pulldown_92_x = new CheckBox(), panel_400_x = new CheckBox(), tabpage_x2 = new CheckBox(), tab_x = new CheckBox();
        private ComboBox pulldown_98_c = new ComboBox(), pulldown_90_c = new ComboBox(), pulldown_100_c = new ComboBox(), pulldown_97_c = new ComboBox(), tabpage_c1 = new ComboBox(), tabpage_c3 = new ComboBox();
        private ImageListComboBox pulldown_96_c = new ImageListComboBox(), pulldown_86_c = new ImageListComboBox();
        private CheckBox checkBox_95_c = new CheckBox(), label_90_c = new CheckBox(), pulldown_85_c = new CheckBox(), pulldown_92_c = new CheckBox(), panel_400_c = new CheckBox(), tabpage_c2 = new CheckBox(), tab_c = new CheckBox();
        private ComboBox pulldown_98_cr = new ComboBox(), pulldown_90_cr = new ComboBox(), pulldown_100_cr = new ComboBox(), pulldown_97_cr = new ComboBox(), tabpage_cr1 = new ComboBox(), tabpage_cr3 = new ComboBox();
        private ImageListComboBox pulldown_96_cr = new ImageListComboBox(), pulldown_86_cr = new ImageListComboBox();
        private CheckBox checkBox_95_cr = new CheckBox(), label_90_cr = new CheckBox(), pulldown_85_cr = new CheckBox(), pulldown_92_cr = new CheckBox(), panel_400_cr = new CheckBox(), tabpage_cr2 = new CheckBox(), tab_cr = new CheckBox();
        private ComboBox pulldown_98_l = new ComboBox(), pulldown_90_l = new ComboBox(), pulldown_100_l = new ComboBox(), pulldown_97_l = new ComboBox(), tabpage_l1 = new ComboBox(), tabpage_l3 = new ComboBox();
        private ImageListComboBox pulldown_96_l = new ImageListComboBox(), pulldown_86_l = new ImageListComboBox();
        private CheckBox checkBox_95_l = new CheckBox(), label_90_l = new CheckBox(), pulldown_85_l = new CheckBox(), pulldown_92_l = new CheckBox(), panel_400_l = new CheckBox(), tabpage_l2 = new CheckBox(), tab_l = new CheckBox();

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CSGeneratewindowframeNetm054Form));
            this.mTimer_98 = new Timer(this.components) { Interval = 50 };
            this.mTimer_98.Tick += this.OnRefreshTimerTick;
            this.itemImages = new ImageList(this.components) { ImageSize = new Size(16, 16) };
            for (int i = 0; i < 6; i++)
            {
                this.itemImages.Images.Add((Image)resources.GetObject("blankItemImage"));
            }
            this.SuspendLayout();
            this.Text = "CS_Generate_window_frame_Net_m054";
            this.ClientSize = new Size(720, 600);
            this.KeyPreview = true;
            this.KeyPress += this.HandleTabKeyPress;
            this.Load += this.OnStartClick;

            this.saveLoad.Name = "saveLoad";
            this.saveLoad.Dock = DockStyle.Top;
            this.saveLoad.Height = 28;
            Place(this.saveLoad, this.versionLabel, nameof(this.versionLabel), 560, 6, 150);
            this.Controls.Add(this.saveLoad);
            Place(this, this.mainTabs, nameof(this.mainTabs), 4, 32, 712);
            this.mainTabs.Height = 520;
            this.BuildPreviewTab();
            this.BuildNamingTab();
            this.BuildSettingsTab("Members", new[] { "Class", "Name", "Material", "Profile", "Prefix", "StartNumber", "Comment", "Rotation" }, "");
            this.BuildSettingsTab("Plates", new[] { "Class", "Name", "Material", "Profile", "Prefix", "StartNumber", "Comment" }, "P");
            this.BuildSashTab();
            this.BuildPanelTab(1, this.firstModeCombo, this.firstImageCombo, this.firstImageCheckBox, this.firstTypeCombo, this.firstTypeCheckBox,
                this.firstShapeACombo, this.firstShapeACheckBox, this.firstShapeBCombo, this.firstShapeBCheckBox, this.firstShapeCCombo, this.firstShapeCCheckBox,
                this.firstDetailACombo, this.firstDetailACheckBox, this.firstDetailBCombo, this.firstDetailBCheckBox,
                this.OnFirstSelectionChanged, this.OnFirstVisibilityChanged, this.OnFirstIndexChanged, this.OnFirstComboVisibilityChanged, this.OnFirstImageComboVisibilityChanged);
            this.BuildPanelTab(2, this.secondModeCombo, this.secondImageCombo, this.secondImageCheckBox, this.secondTypeCombo, this.secondTypeCheckBox,
                this.secondShapeACombo, this.secondShapeACheckBox, this.secondShapeBCombo, this.secondShapeBCheckBox, this.secondShapeCCombo, this.secondShapeCCheckBox,
                this.thirdDetailACombo, this.thirdDetailACheckBox, this.thirdDetailBCombo, this.thirdDetailBCheckBox,
                this.OnSecondSelectionChanged, this.OnSecondVisibilityChanged, this.OnSecondIndexChanged, this.OnThirdComboVisibilityChanged, this.OnThirdImageComboVisibilityChanged);
            this.BuildPanelTab(3, this.fourthModeCombo, this.fourthImageCombo, this.fourthImageCheckBox, this.fourthTypeCombo, this.fourthTypeCheckBox,
                this.fourthShapeACombo, this.fourthShapeACheckBox, this.fourthShapeBCombo, this.fourthShapeBCheckBox, this.fourthShapeCCombo, this.fourthShapeCCheckBox,
                this.fifthDetailACombo, this.fifthDetailACheckBox, this.fifthDetailBCombo, this.fifthDetailBCheckBox,
                this.OnFourthSelectionChanged, this.OnFourthVisibilityChanged, this.OnFourthIndexChanged, this.OnFifthComboVisibilityChanged, this.OnFifthImageComboVisibilityChanged);
            this.BuildPanelTab(4, this.sixthModeCombo, this.sixthImageCombo, this.sixthImageCheckBox, this.sixthTypeCombo, this.sixthTypeCheckBox,
                this.sixthShapeACombo, this.sixthShapeACheckBox, this.sixthShapeBCombo, this.sixthShapeBCheckBox, this.sixthShapeCCombo, this.sixthShapeCCheckBox,
                this.seventhDetailACombo, this.seventhDetailACheckBox, this.seventhDetailBCombo, this.seventhDetailBCheckBox,
                this.OnSixthSelectionChanged, this.OnSixthVisibilityChanged, this.OnSixthIndexChanged, this.OnSeventhComboVisibilityChanged, this.OnSeventhImageComboVisibilityChanged);
            this.BuildPanelTab(5, this.eighthModeCombo, this.eighthImageCombo, this.eighthImageCheckBox, this.eighthTypeCombo, this.eighthTypeCheckBox,
                this.eighthShapeACombo, this.eighthShapeACheckBox, this.eighthShapeBCombo, this.eighthShapeBCheckBox, this.eighthShapeCCombo, this.eighthShapeCCheckBox,
                this.tabpage_ls1, this.tabpage_ls2, this.tabpage_ls3, this.tab_ls,
                this.OnEighthSelectionChanged, this.OnEighthVisibilityChanged, this.OnEighthIndexChanged, this.ComboBoxPanelTenChanged, this.ImageListComboPanelTenChanged);
            this.BuildPanelTab(6, this.pulldown_98_x, this.pulldown_96_x, this.checkBox_95_x, this.pulldown_90_x, this.label_90_x,
                this.pulldown_86_x, this.pulldown_85_x, this.pulldown_100_x, this.pulldown_92_x, this.pulldown_97_x, this.panel_400_x,
                this.tabpage_x1, this.tabpage_x2, this.tabpage_x3, this.tab_x,
                this.CheckBoxPanelTwoChanged, this.UpdateModeSectionOnChange, this.UpdateModeSectionByIndex, this.ComboBoxPanelOneChanged, this.ImageListComboPanelOneChanged);
            this.BuildPanelTab(7, this.pulldown_98_c, this.pulldown_96_c, this.checkBox_95_c, this.pulldown_90_c, this.label_90_c,
                this.pulldown_86_c, this.pulldown_85_c, this.pulldown_100_c, this.pulldown_92_c, this.pulldown_97_c, this.panel_400_c,
                this.tabpage_c1, this.tabpage_c2, this.tabpage_c3, this.tab_c,
                this.CheckBoxPanelFiveChanged, this.UpdateSectionFiveOnChange, this.UpdateSectionFiveByIndex, this.ComboBoxPanelFourChanged, this.ImageListComboPanelFourChanged);
            this.BuildPanelTab(8, this.pulldown_98_cr, this.pulldown_96_cr, this.checkBox_95_cr, this.pulldown_90_cr, this.label_90_cr,
                this.pulldown_86_cr, this.pulldown_85_cr, this.pulldown_100_cr, this.pulldown_92_cr, this.pulldown_97_cr, this.panel_400_cr,
                this.tabpage_cr1, this.tabpage_cr2, this.tabpage_cr3, this.tab_cr,
                this.CheckBoxPanelSevenChanged, this.UpdateSectionSevenOnChange, this.UpdateSectionSevenByIndex, this.ComboBoxPanelSixChanged, this.ImageListComboPanelSixChanged);
            this.BuildPanelTab(9, this.pulldown_98_l, this.pulldown_96_l, this.checkBox_95_l, this.pulldown_90_l, this.label_90_l,
                this.pulldown_86_l, this.pulldown_85_l, this.pulldown_100_l, this.pulldown_92_l, this.pulldown_97_l, this.panel_400_l,
                this.tabpage_l1, this.tabpage_l2, this.tabpage_l3, this.tab_l,
                this.CheckBoxPanelNineChanged, this.UpdateSectionNineOnChange, this.UpdateSectionNineByIndex, this.ComboBoxPanelEightChanged, this.ImageListComboPanelEightChanged);

            string[] buttons = { "OK", "Apply", "Modify", "Get", "On/off", "Cancel" };
            EventHandler[] clicks = { this.OnApplyAndCloseClicked, this.OnApplyClicked, this.OnModifyClicked, this.OnGetAndStartClicked, this.OnToggleSelectionClicked, this.OnCloseClicked };
            for (int i = 0; i < buttons.Length; i++)
            {
                Place(this, new Button { Text = buttons[i] }, buttons[i].Replace("/", string.Empty) + "Button", 8 + 118 * i, 562, 110).Click += clicks[i];
            }
            this.ResumeLayout(false);
        }

        private static T Place<T>(Control parent, T control, string name, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
            return control;
        }

        private static T Items<T>(T combo, params string[] items) where T : ComboBox
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            return combo;
        }

        private static string[] Numbers(int count)
        {
            string[] numbers = new string[count];
            for (int i = 0; i < count; i++)
            {
                numbers[i] = (i + 1).ToString();
            }
            return numbers;
        }

        private TabPage AddTab(string text)
        {
            TabPage tab = new TabPage(text) { Name = text.Replace(" ", string.Empty) + "Tab" };
            this.mainTabs.TabPages.Add(tab);
            return tab;
        }

        /// <summary>A captioned row: check box, then the value control bound to the attribute.</summary>
        private void Row(Control parent, string caption, int x, int y, Control value, CheckBox check, string attribute, int width = 110, int captionWidth = 100)
        {
            Place(parent, new Label { Text = caption }, attribute + "Label", x, y + 3, captionWidth);
            Place(parent, check, check.Name == string.Empty ? attribute + "Check" : check.Name, x + captionWidth, y, 18);
            Place(parent, value, value.Name == string.Empty ? attribute : value.Name, x + captionWidth + 20, y, width);
            this.BindAttribute(value, attribute, check);
        }

        private void BuildPreviewTab()
        {
            this.previewTab.Text = "Frame";
            this.previewTab.Name = nameof(this.previewTab);
            this.mainTabs.TabPages.Add(this.previewTab);
            Place(this.previewTab, this.previewPicture, nameof(this.previewPicture), 8, 8, 400).Height = 400;
            // Horizontals N = col + 1 + row*3 lie on the preview's row lines (y = 350 - 100*row),
            // verticals N = 13 + col + row*4 on its column lines (x = 50 + 100*col).
            for (int n = 1; n <= 24; n++)
            {
                bool horizontal = n <= 12;
                int col = horizontal ? (n - 1) % 3 : (n - 13) % 4;
                int row = horizontal ? (n - 1) / 3 : (n - 13) / 4;
                PictureBox member = new PictureBox { BackColor = Color.Gray, Cursor = Cursors.Hand };
                member.Bounds = horizontal
                    ? new Rectangle(8 + 62 + 100 * col, 8 + 346 - 100 * row, 76, 8)
                    : new Rectangle(8 + 46 + 100 * col, 8 + 262 - 100 * row, 8, 76);
                member.Name = "PictureBox" + n;
                member.Click += this.OnToggleItemClick;
                this.previewTab.Controls.Add(member);
                member.BringToFront();
                int listX = n <= 12 ? 420 : 560;
                int listY = 8 + 22 * ((n - 1) % 12);
                Place(this.previewTab, new Label { Text = n.ToString() }, "PictureBox" + n + "Label", listX, listY + 3, 24);
                CheckBox check = Place(this.previewTab, new CheckBox { Enabled = false }, "PictureBox" + n + "Check", listX + 24, listY, 18);
                ComboBox combo = Place(this.previewTab, Items(new ComboBox { Enabled = false }, Numbers(10)), "PictureBox" + n + "ComboBox", listX + 44, listY, 80);
                this.BindAttribute(combo, "Member" + n + "Profile", check);
            }
            // The cells in the order col + row*3 that the regions index by.
            PictureBox[] cells = { this.pictureOne, this.pictureTwo, this.pictureThree, this.pictureFour, this.pictureFive, this.pictureSix, this.pictureSeven, this.pictureEight, this.pictureNine };
            string[] cellNames = { "pictureOne", "pictureTwo", "pictureThree", "pictureFour", "pictureFive", "pictureSix", "pictureSeven", "pictureEight", "pictureNine" };
            for (int i = 0; i < 9; i++)
            {
                Place(this.previewTab, cells[i], cellNames[i], 8 + 80 + 100 * (i % 3), 8 + 280 - 100 * (i / 3), 40).Height = 40;
                cells[i].SizeMode = PictureBoxSizeMode.Zoom;
                cells[i].BringToFront();
            }
            Place(this.previewTab, this.countLabel, nameof(this.countLabel), 8, 414, 130);
            string[] actions = { "Check all", "Clear all", "Mirror" };
            EventHandler[] handlers = { this.CheckAllParts, this.UncheckAllParts, this.ApplyPartPairings };
            for (int i = 0; i < 3; i++)
            {
                Place(this.previewTab, new Button { Text = actions[i] }, actions[i].Replace(" ", string.Empty) + "Button", 150 + 86 * i, 410, 80).Click += handlers[i];
            }
            // The junction combos: SlotControl reads the slot from the last digit of the name.
            ImageListComboBox[] junctions = { this.comboFour, this.comboThree, this.comboTwo, this.comboOne };
            CheckBox[] junctionChecks = { this.optionOne, this.optionTwo, this.optionThree, this.optionFour };
            string[] junctionCheckNames = { "optionOne", "optionTwo", "optionThree", "optionFour" };
            for (int i = 0; i < 4; i++)
            {
                Place(this.previewTab, junctionChecks[i], junctionCheckNames[i], 8 + 100 * i, 444, 18).Visible = false;
                Place(this.previewTab, Items(junctions[i], "Split", "Through"), "junctionCombo" + (i + 1), 28 + 100 * i, 444, 76).Visible = false;
                this.BindAttribute(junctions[i], "FourSegments" + (i + 1), junctionChecks[i]);
            }
            TextBox[] sizes = { this.valueBoxOne, this.valueBoxTwo, this.valueBoxThree, this.valueBoxFour, this.valueBoxFive, this.valueBoxSix };
            CheckBox[] sizeChecks = { this.checkOneLink, this.checkTwoLink, this.checkThreeLink, this.checkFourLink, this.checkFiveLink, this.checkSixLink };
            string[] sizeNames = { "ColOneWidth", "ColOneTwoWidth", "ColAllWidth", "RowOneHeight", "RowOneTwoHeight", "RowAllHeight" };
            string[] sizeCaptions = { "Col 1", "Col 1-2", "Col all", "Row 1", "Row 1-2", "Row all" };
            string[] boxNames = { "valueBoxOne", "valueBoxTwo", "valueBoxThree", "valueBoxFour", "valueBoxFive", "valueBoxSix" };
            string[] checkNames = { "checkOneLink", "checkTwoLink", "checkThreeLink", "checkFourLink", "checkFiveLink", "checkSixLink" };
            for (int i = 0; i < 6; i++)
            {
                sizes[i].Name = boxNames[i];
                sizes[i].Text = (1000 * (i % 3 + 1)).ToString();
                sizes[i].Enabled = false;
                sizeChecks[i].Name = checkNames[i];
                sizeChecks[i].Enabled = false;
                this.Row(this.previewTab, sizeCaptions[i], i < 3 ? 420 : 560, 280 + 24 * (i % 3), sizes[i], sizeChecks[i], sizeNames[i], 60, 50);
            }
            TextBox[] offsets = { this.USSUnifiedSizeNetm054, this.HSSHeightNetm054, this.OSSOffSetNetm054, this.PPSPostProfileNetm054 };
            CheckBox[] offsetChecks = { this.USSUnifiedSizeNetm054CheckBox, this.WSSWidthNetm054, this.PJSPostJoinerOffSetNetm054, this.CPSCorePostProfileNetm054 };
            string[] offsetBoxNames = { "USSUnifiedSizeNetm054", "HSSHeightNetm054", "OSSOffSetNetm054", "PPSPostProfileNetm054" };
            string[] offsetCheckNames = { "USSUnifiedSizeNetm054CheckBox", "WSSWidthNetm054", "PJSPostJoinerOffSetNetm054", "CPSCorePostProfileNetm054" };
            string[] offsetNames = { "OffsetBottom", "OffsetTop", "OffsetLeft", "OffsetRight" };
            string[] offsetCaptions = { "Bottom", "Top", "Left", "Right" };
            for (int i = 0; i < 4; i++)
            {
                offsets[i].Name = offsetBoxNames[i];
                offsets[i].Text = "0";
                offsetChecks[i].Name = offsetCheckNames[i];
                this.Row(this.previewTab, offsetCaptions[i], i % 2 == 0 ? 420 : 560, 360 + 24 * (i / 2), offsets[i], offsetChecks[i], offsetNames[i], 60, 50);
            }
            this.sharedImageCombo.DrawMode = DrawMode.OwnerDrawFixed;
            this.sharedImageCombo.DrawItem += this.DrawComboItem;
            Items(this.sharedImageCombo, Numbers(6)).Name = nameof(this.sharedImageCombo);
            this.sharedImageCombo.SelectedIndexChanged += this.OnModeSelectionChanged;
            this.Row(this.previewTab, "Input", 420, 416, this.sharedImageCombo, new CheckBox(), "InputType", 100, 50);
            TextBox[] hidden = { this.commonTextBox, this.sharedLimitBox, this.sharedValueBox };
            string[] hiddenNames = { "commonTextBox", "sharedLimitBox", "sharedValueBox" };
            string[] hiddenAttributes = { "ActiveBlocks", "SizeEnabled", "FourSegmentActive" };
            for (int i = 0; i < 3; i++)
            {
                Place(this.previewTab, hidden[i], hiddenNames[i], 420 + 90 * i, 470, 80).Visible = false;
                this.BindAttribute(hidden[i], hiddenAttributes[i]);
            }
        }

        private void BuildNamingTab()
        {
            TabPage tab = this.AddTab("Assembly");
            this.modeCombo.Name = nameof(this.modeCombo);
            this.modeCombo.SelectedIndexChanged += this.UpdateAltControls;
            this.Row(tab, "Name type", 8, 12, Items(this.modeCombo, "Description_Prefix", "Prefix_Description", "Name"), new CheckBox(), "AssNameType", 160);
            this.altValueBox.Name = nameof(this.altValueBox);
            this.altCheck.Name = nameof(this.altCheck);
            this.Row(tab, "Name", 8, 40, this.altValueBox, this.altCheck, "AssNameText");
            this.Row(tab, "Description", 8, 68, new TextBox(), new CheckBox(), "AssDescription");
            this.Row(tab, "Prefix", 8, 96, new TextBox(), new CheckBox(), "AssPrefix");
            this.countTextBox.Name = nameof(this.countTextBox);
            this.countTextBox.Text = "1";
            this.Row(tab, "Start number", 8, 124, this.countTextBox, new CheckBox(), "AssStartNumber");
            this.Row(tab, "Depth", 8, 152, Items(new ComboBox(), "Middle", "Front", "Behind"), new CheckBox(), "AssPosition1");
            this.Row(tab, "Depth offset", 8, 180, new TextBox { Text = "0" }, new CheckBox(), "AssPosition2");
        }

        /// <summary>Ten rows of label settings; each column has one check box for its ten values.</summary>
        private void BuildSettingsTab(string text, string[] columns, string rowPrefix)
        {
            TabPage tab = this.AddTab(text);
            int x = 40;
            foreach (string column in columns)
            {
                bool material = column == "Material";
                bool profile = column == "Profile" && rowPrefix == string.Empty;
                int width = column == "Class" || column == "Prefix" || column == "StartNumber" ? 56 : 70;
                CheckBox check = Place(tab, new CheckBox { Text = column }, column + rowPrefix + "Check", x, 8, width + (material || profile ? 22 : 0));
                for (int row = 1; row <= 10; row++)
                {
                    string attribute = column + rowPrefix + row;
                    int y = 36 + 26 * (row - 1);
                    if (x == 40)
                    {
                        Place(tab, new Label { Text = rowPrefix + row }, "Row" + rowPrefix + row + "Label", 8, y + 3, 30);
                    }
                    Control value = column == "Rotation" ? (Control)Items(new ComboBox(), "Front", "Top", "Back", "Below") : new TextBox();
                    Place(tab, value, attribute, x, y, width);
                    this.BindAttribute(value, attribute, check);
                    if (material)
                    {
                        Place(tab, new Button { Text = "..." }, attribute + "button", x + width, y, 22).Click += this.OnApplyAttributeClick;
                    }
                    else if (profile)
                    {
                        Place(tab, new Button { Text = "..." }, attribute + "_fileSelect", x + width, y, 22).Click += this.TransformAttributeOnClick;
                    }
                }
                x += width + (material || profile ? 26 : 4);
            }
        }

        private void BuildSashTab()
        {
            TabPage tab = this.AddTab("Sash");
            this.sectionCombo.Name = nameof(this.sectionCombo);
            this.sectionCombo.SelectedIndexChanged += this.UpdateSectionControls;
            this.Row(tab, "Create", 8, 12, Items(this.sectionCombo, "Yes", "No"), new CheckBox(), "CreateSide");
            TextBox[] boxes = { this.lengthBox, this.widthBox, this.depthBox, this.heightBox, this.cornerBox, this.offsetBox, this.extraBox };
            CheckBox[] flags = { this.flagOne, this.flagTwo, this.flagThree, this.flagFour, this.flagFive, this.flagSix, this.flagSeven };
            string[] boxNames = { "lengthBox", "widthBox", "depthBox", "heightBox", "cornerBox", "offsetBox", "extraBox" };
            string[] flagNames = { "flagOne", "flagTwo", "flagThree", "flagFour", "flagFive", "flagSix", "flagSeven" };
            string[] attributes = { "ClassSlide", "NameSlide", "PrefixSlide", "MaterialSlide", "StartNumberSlide", "CommentSlide", "ProfileSlide" };
            string[] captions = { "Class", "Name", "Prefix", "Material", "Start number", "Comment", "Profile" };
            for (int i = 0; i < 7; i++)
            {
                boxes[i].Name = boxNames[i];
                flags[i].Name = flagNames[i];
                this.Row(tab, captions[i], 8, 40 + 28 * i, boxes[i], flags[i], attributes[i]);
            }
            // The material picker of heightBox and the profile picker of extraBox find their box by name.
            Place(tab, this.resetButton, "heightBoxbutton", 240, 124, 22).Text = "...";
            this.resetButton.Click += this.OnApplyAttributeClick;
            Place(tab, this.clearButton, "extraBox_fileSelect", 240, 208, 22).Text = "...";
            this.clearButton.Click += this.TransformAttributeOnClick;
            this.sectionSideCombo.Name = nameof(this.sectionSideCombo);
            this.sectionCheck.Name = nameof(this.sectionCheck);
            this.Row(tab, "In assembly", 8, 240, Items(this.sectionSideCombo, "No", "Yes"), this.sectionCheck, "InludeSide");
        }

        /// <summary>
        /// One panel's tab: the mode shows the image combo (modes 0, 1) or the type combo; the type
        /// picks shape A, B or C; a shape picks detail A or B. Combos of one role share a place.
        /// </summary>
        private void BuildPanelTab(int n, ComboBox mode, ImageListComboBox image, CheckBox imageCheck, ComboBox type, CheckBox typeCheck,
            ImageListComboBox shapeA, CheckBox shapeACheck, ComboBox shapeB, CheckBox shapeBCheck, ComboBox shapeC, CheckBox shapeCCheck,
            ComboBox detailA, CheckBox detailACheck, ComboBox detailB, CheckBox detailBCheck,
            EventHandler modeChanged, EventHandler imageVisibleChanged, EventHandler typeChanged, EventHandler shapeChanged, EventHandler imageShapeChanged)
        {
            TabPage tab = this.AddTab("P" + n);
            string p = "P" + n;
            mode.SelectedIndexChanged += modeChanged;
            image.VisibleChanged += imageVisibleChanged;
            type.SelectedIndexChanged += typeChanged;
            shapeA.VisibleChanged += imageShapeChanged;
            shapeA.SelectedIndexChanged += imageShapeChanged;
            foreach (ComboBox shape in new[] { shapeB, shapeC })
            {
                shape.VisibleChanged += shapeChanged;
                shape.SelectedIndexChanged += shapeChanged;
            }
            this.Row(tab, "Type", 8, 12, Items(mode, "Fixed", "Opening", "Sliding"), new CheckBox(), p + "EntityType", 160);
            this.Row(tab, "Side", 8, 40, Items(new ComboBox(), "Front", "Back"), new CheckBox(), p + "Side", 160);
            this.Row(tab, "Hinge", 8, 68, Items(image, Numbers(4)), imageCheck, p + "HorizontalHinge1", 160);
            this.Row(tab, "Hinge", 8, 68, Items(type, Numbers(4)), typeCheck, p + "HorizontalHinge2", 160);
            this.Row(tab, "Shape", 8, 96, Items(shapeA, Numbers(5)), shapeACheck, p + "VerticalHinge1", 160);
            this.Row(tab, "Shape", 8, 96, Items(shapeB, Numbers(5)), shapeBCheck, p + "VerticalHinge2", 160);
            this.Row(tab, "Shape", 8, 96, Items(shapeC, Numbers(5)), shapeCCheck, p + "VerticalHinge3", 160);
            this.Row(tab, "Detail", 8, 124, Items(detailA, Numbers(5)), detailACheck, p + "Slide1", 160);
            this.Row(tab, "Detail", 8, 124, Items(detailB, Numbers(5)), detailBCheck, p + "Slide2", 160);
            this.Row(tab, "Plate set", 8, 152, Items(new ComboBox(), Numbers(10)), new CheckBox(), "ProfileType" + n, 160);
        }
    }
}
