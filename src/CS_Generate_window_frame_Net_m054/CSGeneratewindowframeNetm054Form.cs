/*
 * Builds the parameter dialog of a window-frame plug-in around a 3 by 3 grid of cells whose edges
 * are 24 ConnectionPanel members: 12 horizontal ones in gridFrames and 12 vertical ones in
 * innerFrames, each bound by control name to its own picture, combo box and check box. The
 * constructor wires shared option controls, then calls BuildParts, which creates the members,
 * gives them grid coordinates and builds the 36 rectangular cell regions, and only after that
 * steps through the tabs. RefreshPreview redraws a bitmap preview from those regions, numbering
 * each region whose selection is valid and outlining the single cells no such region covers. The
 * check, uncheck and pairing handlers change member state, then call RefreshPreview and
 * OnModeSelectionChanged in that order; the other handlers only enable controls, validate values
 * or draw combo items.
 */
namespace CS_Generate_window_frame_Net_m054
{
    using Geometry3d = Tekla.Structures.Geometry3d;
    using Model = Tekla.Structures.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Model.UI;

    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
        /// <summary>
        /// Horizontal members indexed [column, row], 3 columns by 4 rows; member [c, r] runs from
        /// grid node (c, r) to node (c + 1, r), with row 0 at y 350 and row 3 at y 50, so cell (c,
        /// r) lies between gridFrames[c, r] and gridFrames[c, r + 1].
        /// </summary>
        private ConnectionPanel[,] gridFrames;
        /// <summary>
        /// Vertical members indexed [column, row], 4 columns by 3 rows; member [c, r] runs from
        /// node (c, r) to node (c, r + 1), so cell (c, r) has innerFrames[c, r] and innerFrames[c +
        /// 1, r] as its two sides.
        /// </summary>
        private ConnectionPanel[,] innerFrames;
        /// <summary>
        /// All 24 members in creation order: indices 0 to 11 are gridFrames[c, r] at c + r*3,
        /// indices 12 to 23 are innerFrames[c, r] at 12 + c + r*4. ApplyPartPairings addresses
        /// members by these fixed positions.
        /// </summary>
        private List<ConnectionPanel> frameParts;
        /// <summary>
        /// The 36 rectangles that can be formed from whole cells of the grid, built by
        /// BuildRegions; the first nine are the single cells, which RefreshPreview reads by index.
        /// </summary>
        private List<PictureOutline> frameRegions;
        /// <summary>
        /// The nine cell previews, indexed col + row*3; each region is tied to the picture of its
        /// bottom-right cell.
        /// </summary>
        private List<PictureBox> framePictures;
        /// <summary>
        /// Option controls that all share sharedLimitBox; BuildParts hands each member a cumulative
        /// subset of them depending on its column and row.
        /// </summary>
        private ConnectionPanel.OptionControl linkOne, linkTwo, linkThree, linkFour, linkFive, linkSix;
        private cs_net_lib.CSLocalization localizer;

        /// <summary>
        /// Creation order matters: the option controls and framePictures must exist before
        /// BuildParts, because BuildParts passes the options to every member and ends in
        /// BuildRegions, which reads framePictures.
        /// </summary>
        public CSGeneratewindowframeNetm054Form()
        {
            this.gridFrames = new ConnectionPanel[3, 4];
            this.innerFrames = new ConnectionPanel[4, 3];
            this.InitializeComponent();
            cs_net_lib.UIPosition position = new cs_net_lib.UIPosition(this, true);
            this.localizer = new cs_net_lib.CSLocalization("CS_Generate_window_frame_Net_m054");
            this.localizer.Localize(this);
            this.versionLabel.Text = cs_net_lib.Constants.GetProtectedVersion();
            cs_net_lib.UIHelp help = new cs_net_lib.UIHelp(this, this.helpProvider, this.saveLoad, "CSGeneratewindowframeNetm054Form");
            // Each option control pairs one value box with its check box and the shared limit box,
            // and takes the form as owner.
            this.linkOne = new ConnectionPanel.OptionControl(this.valueBoxOne, this.checkOneLink, this.sharedLimitBox, this);
            this.linkTwo = new ConnectionPanel.OptionControl(this.valueBoxTwo, this.checkTwoLink, this.sharedLimitBox, this);
            this.linkThree = new ConnectionPanel.OptionControl(this.valueBoxThree, this.checkThreeLink, this.sharedLimitBox, this);
            this.linkFour = new ConnectionPanel.OptionControl(this.valueBoxFour, this.checkFourLink, this.sharedLimitBox, this);
            this.linkFive = new ConnectionPanel.OptionControl(this.valueBoxFive, this.checkFiveLink, this.sharedLimitBox, this);
            this.linkSix = new ConnectionPanel.OptionControl(this.valueBoxSix, this.checkSixLink, this.sharedLimitBox, this);
            // Set before BuildParts constructs any ConnectionPanel, since it is static state on
            // that class.
            ConnectionPanel.NextSerial = 1;
            this.framePictures = new List<PictureBox>();
            // The list order is the cell order col + row*3 that BuildRegions indexes by, so
            // reordering these lines rebinds previews to the wrong cells.
            this.framePictures.Add(this.pictureOne);
            this.framePictures.Add(this.pictureTwo);
            this.framePictures.Add(this.pictureThree);
            this.framePictures.Add(this.pictureFour);
            this.framePictures.Add(this.pictureFive);
            this.framePictures.Add(this.pictureSix);
            this.framePictures.Add(this.pictureSeven);
            this.framePictures.Add(this.pictureEight);
            this.framePictures.Add(this.pictureNine);
            // Starts every cell preview without an image.
            foreach (PictureBox box in this.framePictures)
            {
                box.Image = null;
            }
            // Must come after framePictures is filled, since BuildParts finishes in BuildRegions,
            // which indexes framePictures up to 8.
            this.BuildParts();
            // Selects every tab page except the last, from the second-to-last down to index 0, so
            // the dialog ends on the first tab after each of those pages has been selected once;
            // with a single tab page the loop does not run.
            for (int i = this.mainTabs.TabPages.Count - 2; i >= 0; i--)
            {
                this.mainTabs.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Highlights every member not yet highlighted, then follows the same refresh-then-notify
        /// order as UncheckAllParts and ApplyPartPairings.
        /// </summary>
        private void CheckAllParts(object sender, EventArgs e)
        {
            foreach (ConnectionPanel qualifier in this.frameParts)
            {
                if (!qualifier.IsHighlighted)
                {
                    qualifier.IsHighlighted = true;
                }
            }
            this.RefreshPreview();
            this.OnModeSelectionChanged(sender, e);
        }

        /// <summary>
        /// The alternative value box and its check box are usable only while the third mode entry
        /// (index 2) is selected.
        /// </summary>
        private void UpdateAltControls(object sender, EventArgs e)
        {
            bool flag = this.modeCombo.SelectedIndex == 2;
            this.altValueBox.Enabled = flag;
            this.altCheck.Enabled = flag;
        }

        /// <summary>
        /// Replaces the text box value with defaultValue when the text is not positive: 0, -5 or an
        /// unparsable string such as abc all reset it, while 12.5 is kept. Parsing uses
        /// double.Parse with the current culture, and any exception it throws, including on empty
        /// text, also leads to the default.
        /// </summary>
        private void ValidatePositiveValue(TextBox textBox, double defaultValue)
        {
            try
            {
                if (cs_net_lib.Compare.LE(double.Parse(textBox.Text), 0.0))
                {
                    base.SetAttributeValue(textBox, defaultValue);
                }
            }
            catch
            {
                base.SetAttributeValue(textBox, defaultValue);
            }
        }

        /// <summary>
        /// Index 1 of sectionCombo switches off the whole group of section size boxes, their flags,
        /// the clear and reset buttons and the side selector; every other index enables them all.
        /// </summary>
        private void UpdateSectionControls(object sender, EventArgs e)
        {
            bool flag = this.sectionCombo.SelectedIndex != 1;
            this.extraBox.Enabled = flag;
            this.flagSeven.Enabled = flag;
            this.clearButton.Enabled = flag;
            this.offsetBox.Enabled = flag;
            this.flagSix.Enabled = flag;
            this.cornerBox.Enabled = flag;
            this.flagFive.Enabled = flag;
            this.heightBox.Enabled = flag;
            this.flagFour.Enabled = flag;
            this.resetButton.Enabled = flag;
            this.depthBox.Enabled = flag;
            this.flagThree.Enabled = flag;
            this.widthBox.Enabled = flag;
            this.flagTwo.Enabled = flag;
            this.lengthBox.Enabled = flag;
            this.flagOne.Enabled = flag;
            this.sectionSideCombo.Enabled = flag;
            this.sectionCheck.Enabled = flag;
        }

        /// <summary>
        /// Counterpart of CheckAllParts: clears every highlighted member, then refreshes the
        /// preview and notifies OnModeSelectionChanged.
        /// </summary>
        private void UncheckAllParts(object sender, EventArgs e)
        {
            foreach (ConnectionPanel qualifier in this.frameParts)
            {
                if (qualifier.IsHighlighted)
                {
                    qualifier.IsHighlighted = false;
                }
            }
            this.RefreshPreview();
            this.OnModeSelectionChanged(sender, e);
        }

        /// <summary>
        /// Regions are visited in frameRegions order, and each one that reports a valid selection
        /// gets the next number, starting at 1, with the matching numbered resource image drawn
        /// inside its outline. Single cells that no numbered region contains are outlined plainly,
        /// and countLabel shows how many regions were numbered.
        /// </summary>
        private void RefreshPreview()
        {
            foreach (PictureBox box in this.framePictures)
            {
                // Images left on the cell previews by the previous refresh are disposed and
                // dropped before any new ones are set.
                box.Image?.Dispose();
                box.Image = null;
            }
            int num = 0;
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CSGeneratewindowframeNetm054Form));
            Bitmap image = new Bitmap(this.previewPicture.Size.Width, this.previewPicture.Size.Height);
            // The old image is detached before it is disposed, so previewPicture never holds a
            // disposed image.
            Image previousImage = this.previewPicture.Image;
            this.previewPicture.Image = image;
            previousImage?.Dispose();
            // All drawing goes onto the new bitmap, first filled with the preview tab's background
            // colour so it blends with the tab.
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(this.previewTab.BackColor);
            List<PictureOutline> list = new List<PictureOutline>();
            foreach (PictureOutline region in this.frameRegions)
            {
                if (region.IsSelectionValid())
                {
                    num++;
                    // The resource key is built from the running count, so the third valid region
                    // loads PictureBoxNumbered3bmp; the same key is read again for the outline on
                    // the next line.
                    region.SetImage((Image) manager.GetObject("PictureBoxNumbered" + num + "bmp"));
                    region.DrawOutline(graphics, (Image) manager.GetObject("PictureBoxNumbered" + num + "bmp"));
                    list.Add(region);
                }
            }
            // With no valid region, only frameRegions 0 to 8, the nine single cells that
            // BuildRegions adds first, are outlined, without images.
            if (num == 0)
            {
                this.frameRegions[0].DrawOutline(graphics, null);
                this.frameRegions[1].DrawOutline(graphics, null);
                this.frameRegions[2].DrawOutline(graphics, null);
                this.frameRegions[3].DrawOutline(graphics, null);
                this.frameRegions[4].DrawOutline(graphics, null);
                this.frameRegions[5].DrawOutline(graphics, null);
                this.frameRegions[6].DrawOutline(graphics, null);
                this.frameRegions[7].DrawOutline(graphics, null);
                this.frameRegions[8].DrawOutline(graphics, null);
            }
            else
            {
                // Each single cell is outlined plainly only when no numbered region contains it;
                // the search over the numbered regions stops at the first one whose ContainsAll
                // returns true for the cell.
                for (int i = 0; i < 9; i++)
                {
                    bool flag = false;
                    foreach (PictureOutline selected in list)
                    {
                        flag = selected.ContainsAll(this.frameRegions[i]);
                        if (flag)
                        {
                            break;
                        }
                    }
                    if (!flag)
                    {
                        this.frameRegions[i].DrawOutline(graphics, null);
                    }
                }
            }
            // The number appended to the localized PictureAmount text equals the count of regions
            // numbered above, 0 when none is valid.
            this.countLabel.Text = this.localizer.GetText("PictureAmount") + num;
            this.previewPicture.Image = image;
            // Disposes only the Graphics. The bitmap stays alive as the preview image until the
            // next refresh replaces it.
            graphics.Dispose();
        }

        /// <summary>
        /// Mirrors member pairs through SwapRows. The first four branches apply the same ten swaps
        /// and together test whether any right-side member is highlighted: frameParts 2, 5, 8 and
        /// 11 are the gridFrames in column 2, and 15, 19 and 23 are the innerFrames in column 3.
        /// The final branch runs only when none of those is highlighted.
        /// </summary>
        private void ApplyPartPairings(object sender, EventArgs e)
        {
            if (this.frameParts[2].IsHighlighted)
            {
                // Pairs column 0 with column 2 of the horizontal members in every row (0 with 2, 3
                // with 5, and so on), vertical column 0 with column 3 and vertical column 1 with
                // column 2 in every row, which is a left-right mirror of the whole grid.
                ConnectionPanel.SwapRows(this.frameParts[0], this.frameParts[2]);
                ConnectionPanel.SwapRows(this.frameParts[3], this.frameParts[5]);
                ConnectionPanel.SwapRows(this.frameParts[6], this.frameParts[8]);
                ConnectionPanel.SwapRows(this.frameParts[9], this.frameParts[11]);
                ConnectionPanel.SwapRows(this.frameParts[12], this.frameParts[15]);
                ConnectionPanel.SwapRows(this.frameParts[16], this.frameParts[19]);
                ConnectionPanel.SwapRows(this.frameParts[20], this.frameParts[23]);
                ConnectionPanel.SwapRows(this.frameParts[13], this.frameParts[14]);
                ConnectionPanel.SwapRows(this.frameParts[17], this.frameParts[18]);
                ConnectionPanel.SwapRows(this.frameParts[21], this.frameParts[22]);
            }
            else if (this.frameParts[5].IsHighlighted)
            {
                ConnectionPanel.SwapRows(this.frameParts[0], this.frameParts[2]);
                ConnectionPanel.SwapRows(this.frameParts[3], this.frameParts[5]);
                ConnectionPanel.SwapRows(this.frameParts[6], this.frameParts[8]);
                ConnectionPanel.SwapRows(this.frameParts[9], this.frameParts[11]);
                ConnectionPanel.SwapRows(this.frameParts[12], this.frameParts[15]);
                ConnectionPanel.SwapRows(this.frameParts[16], this.frameParts[19]);
                ConnectionPanel.SwapRows(this.frameParts[20], this.frameParts[23]);
                ConnectionPanel.SwapRows(this.frameParts[13], this.frameParts[14]);
                ConnectionPanel.SwapRows(this.frameParts[17], this.frameParts[18]);
                ConnectionPanel.SwapRows(this.frameParts[21], this.frameParts[22]);
            }
            else if (this.frameParts[8].IsHighlighted)
            {
                ConnectionPanel.SwapRows(this.frameParts[0], this.frameParts[2]);
                ConnectionPanel.SwapRows(this.frameParts[3], this.frameParts[5]);
                ConnectionPanel.SwapRows(this.frameParts[6], this.frameParts[8]);
                ConnectionPanel.SwapRows(this.frameParts[9], this.frameParts[11]);
                ConnectionPanel.SwapRows(this.frameParts[12], this.frameParts[15]);
                ConnectionPanel.SwapRows(this.frameParts[16], this.frameParts[19]);
                ConnectionPanel.SwapRows(this.frameParts[20], this.frameParts[23]);
                ConnectionPanel.SwapRows(this.frameParts[13], this.frameParts[14]);
                ConnectionPanel.SwapRows(this.frameParts[17], this.frameParts[18]);
                ConnectionPanel.SwapRows(this.frameParts[21], this.frameParts[22]);
            }
            else if ((this.frameParts[11].IsHighlighted || this.frameParts[15].IsHighlighted) || this.frameParts[19].IsHighlighted || this.frameParts[23].IsHighlighted)
            {
                ConnectionPanel.SwapRows(this.frameParts[0], this.frameParts[2]);
                ConnectionPanel.SwapRows(this.frameParts[3], this.frameParts[5]);
                ConnectionPanel.SwapRows(this.frameParts[6], this.frameParts[8]);
                ConnectionPanel.SwapRows(this.frameParts[9], this.frameParts[11]);
                ConnectionPanel.SwapRows(this.frameParts[12], this.frameParts[15]);
                ConnectionPanel.SwapRows(this.frameParts[16], this.frameParts[19]);
                ConnectionPanel.SwapRows(this.frameParts[20], this.frameParts[23]);
                ConnectionPanel.SwapRows(this.frameParts[13], this.frameParts[14]);
                ConnectionPanel.SwapRows(this.frameParts[17], this.frameParts[18]);
                ConnectionPanel.SwapRows(this.frameParts[21], this.frameParts[22]);
            }
            else
            {
                // Here the mirror covers only the two left columns: horizontal members in columns
                // 0 and 1 are paired in each row and vertical column 0 with column 2, while
                // vertical column 1 (frameParts 13, 17, 21) and all right-column members stay out
                // of it.
                ConnectionPanel.SwapRows(this.frameParts[0], this.frameParts[1]);
                ConnectionPanel.SwapRows(this.frameParts[3], this.frameParts[4]);
                ConnectionPanel.SwapRows(this.frameParts[6], this.frameParts[7]);
                ConnectionPanel.SwapRows(this.frameParts[9], this.frameParts[10]);
                ConnectionPanel.SwapRows(this.frameParts[12], this.frameParts[14]);
                ConnectionPanel.SwapRows(this.frameParts[16], this.frameParts[18]);
                ConnectionPanel.SwapRows(this.frameParts[20], this.frameParts[22]);
            }
            // Refresh and notification run once, after all swaps of the chosen branch.
            this.RefreshPreview();
            this.OnModeSelectionChanged(sender, e);
        }

        /// <summary>
        /// Tests the winding of a closed polygon with a shoelace-style sum over every edge. For
        /// (0,0), (0,1), (1,1), (1,0) the terms are 0, 2, 0 and 0, so the sum is 2 and the result
        /// is true, meaning clockwise when y points up; the reverse order sums to -2 and returns
        /// false. An empty polygon or one with all points on a line sums to 0 and returns false.
        /// </summary>
        private bool IsClockwise(Model.Polygon polygon)
        {
            double num = 0.0;
            for (int i = 0; i < polygon.Points.Count; i++)
            {
                Geometry3d.Point point = polygon.Points[i] as Geometry3d.Point;
                // Wraps the next index so the last point pairs with the first and the polygon is
                // treated as closed.
                int index = i + 1;
                if (index >= polygon.Points.Count)
                {
                    index -= polygon.Points.Count;
                }
                Geometry3d.Point point2 = polygon.Points[index] as Geometry3d.Point;
                num += (point2.X - point.X) * (point2.Y + point.Y);
            }
            return cs_net_lib.Compare.GT(num, 0.0);
        }

        /// <summary>
        /// Owner-draw handler for a combo box: paints background and focus rectangle, then the
        /// image from itemImages at the item's index at the item's top-left corner. No item text is
        /// drawn, and index -1 or an index beyond the image count gets only the background.
        /// </summary>
        private void DrawComboItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index > -1 && this.itemImages.Images.Count > e.Index)
            {
                e.Graphics.DrawImage(this.itemImages.Images[e.Index], new PointF((float) e.Bounds.X, (float) e.Bounds.Y));
            }
        }

        /// <summary>
        /// Enumerates all 36 rectangles of whole cells in the 3 by 3 grid, 6 choices of left and
        /// right edge times 6 of top and bottom. Each PictureOutline gets its boundary members in
        /// walking order, the members lying strictly inside it, and the picture of its bottom-right
        /// cell. Requires gridFrames, innerFrames and framePictures to be fully set.
        /// </summary>
        private void BuildRegions()
        {
            this.frameRegions = new List<PictureOutline>();
            // One-row strips: i is the extra width, j2 the row and k the first column, giving 9
            // single cells, 6 strips two cells wide and 3 full rows, 18 regions in all; because i
            // is the outer loop, the single cells come first, in cell order k + j2*3.
            for (int i = 0; i < 3; i++)
            {
                for (int j2 = 0; j2 < 3; j2++)
                {
                    for (int k = 0; k < 3 - i; k++)
                    {
                        // The boundary is listed as top edge left to right, right side, bottom
                        // edge right to left, then left side; the inner list holds the vertical
                        // members between merged cells.
                        List<ConnectionPanel> cont = new List<ConnectionPanel>();
                        cont.Add(this.gridFrames[k, j2]);
                        if (i > 0)
                        {
                            cont.Add(this.gridFrames[k + 1, j2]);
                        }
                        if (i > 1)
                        {
                            cont.Add(this.gridFrames[k + 2, j2]);
                        }
                        cont.Add(this.innerFrames[(k + 1) + i, j2]);
                        if (i > 1)
                        {
                            cont.Add(this.gridFrames[k + 2, j2 + 1]);
                        }
                        if (i > 0)
                        {
                            cont.Add(this.gridFrames[k + 1, j2 + 1]);
                        }
                        cont.Add(this.gridFrames[k, j2 + 1]);
                        cont.Add(this.innerFrames[k, j2]);
                        List<ConnectionPanel> innerItems = new List<ConnectionPanel>();
                        if (i > 0)
                        {
                            innerItems.Add(this.innerFrames[k + 1, j2]);
                        }
                        if (i > 1)
                        {
                            innerItems.Add(this.innerFrames[k + 2, j2]);
                        }
                        // k + j2*3 + i is the strip's rightmost cell: k = 0, j2 = 1, i = 2 uses
                        // picture 5, cell (2, 1).
                        this.frameRegions.Add(new PictureOutline(cont, innerItems, this.framePictures[(k + (j2 * 3)) + i]));
                    }
                }
            }
            // One-column strips of two or three cells: num5 is the column, num6 the first row and
            // n the height beyond two, giving 6 + 3 = 9 regions. The boundary is listed as left
            // side downward, bottom edge, right side upward, then top edge; the inner list holds
            // the horizontal members between merged cells.
            for (int n = 0; n < 2; n++)
            {
                for (int num5 = 0; num5 < 3; num5++)
                {
                    for (int num6 = 0; num6 < (2 - n); num6++)
                    {
                        List<ConnectionPanel> list2 = new List<ConnectionPanel>();
                        list2.Add(this.innerFrames[num5, num6]);
                        list2.Add(this.innerFrames[num5, num6 + 1]);
                        if (n > 0)
                        {
                            list2.Add(this.innerFrames[num5, num6 + 2]);
                        }
                        list2.Add(this.gridFrames[num5, (num6 + 2) + n]);
                        if (n > 0)
                        {
                            list2.Add(this.innerFrames[num5 + 1, num6 + 2]);
                        }
                        list2.Add(this.innerFrames[num5 + 1, num6 + 1]);
                        list2.Add(this.innerFrames[num5 + 1, num6]);
                        list2.Add(this.gridFrames[num5, num6]);
                        List<ConnectionPanel> list3 = new List<ConnectionPanel>();
                        list3.Add(this.gridFrames[num5, num6 + 1]);
                        if (n > 0)
                        {
                            list3.Add(this.gridFrames[num5, num6 + 2]);
                        }
                        // The index equals num5 + (num6 + 1 + n)*3, the strip's bottom cell:
                        // column 1 from row 0 with n = 1 gives 1 + 0 + 3 + 3 = 7, cell (1, 2).
                        this.frameRegions.Add(new PictureOutline(list2, list3, this.framePictures[(num5 + (num6 * 3)) + 3 + (n * 3)]));
                    }
                }
            }
            // The four 2 by 2 blocks, num8 and num7 being the column and row of the top-left cell;
            // the inner list holds the four members meeting at the block's central node.
            for (int num7 = 0; num7 < 2; num7++)
            {
                for (int num8 = 0; num8 < 2; num8++)
                {
                    List<ConnectionPanel> list4 = new List<ConnectionPanel>();
                    list4.Add(this.gridFrames[num8, num7]);
                    list4.Add(this.gridFrames[num8 + 1, num7]);
                    list4.Add(this.innerFrames[num8 + 2, num7]);
                    list4.Add(this.innerFrames[num8 + 2, num7 + 1]);
                    list4.Add(this.gridFrames[num8 + 1, num7 + 2]);
                    list4.Add(this.gridFrames[num8, num7 + 2]);
                    list4.Add(this.innerFrames[num8, num7 + 1]);
                    list4.Add(this.innerFrames[num8, num7]);
                    List<ConnectionPanel> list5 = new List<ConnectionPanel>();
                    list5.Add(this.gridFrames[num8, num7 + 1]);
                    list5.Add(this.gridFrames[num8 + 1, num7 + 1]);
                    list5.Add(this.innerFrames[num8 + 1, num7]);
                    list5.Add(this.innerFrames[num8 + 1, num7 + 1]);
                    // Adding 4 moves from the top-left cell to the bottom-right one: the block at
                    // column 1, row 1 uses picture 1 + 3 + 4 = 8.
                    this.frameRegions.Add(new PictureOutline(list4, list5, this.framePictures[(num8 + (num7 * 3)) + 4]));
                }
            }
            // Full-width blocks two rows high starting at row num9; picture num9*3 + 5 is the
            // right cell of the lower row.
            for (int num9 = 0; num9 < 2; num9++)
            {
                List<ConnectionPanel> list6 = new List<ConnectionPanel>();
                list6.Add(this.gridFrames[0, num9]);
                list6.Add(this.gridFrames[1, num9]);
                list6.Add(this.gridFrames[2, num9]);
                list6.Add(this.innerFrames[3, num9]);
                list6.Add(this.innerFrames[3, num9 + 1]);
                list6.Add(this.gridFrames[2, num9 + 2]);
                list6.Add(this.gridFrames[1, num9 + 2]);
                list6.Add(this.gridFrames[0, num9 + 2]);
                list6.Add(this.innerFrames[0, num9 + 1]);
                list6.Add(this.innerFrames[0, num9]);
                List<ConnectionPanel> list7 = new List<ConnectionPanel>();
                list7.Add(this.gridFrames[0, num9 + 1]);
                list7.Add(this.gridFrames[1, num9 + 1]);
                list7.Add(this.gridFrames[2, num9 + 1]);
                list7.Add(this.innerFrames[1, num9]);
                list7.Add(this.innerFrames[1, num9 + 1]);
                list7.Add(this.innerFrames[2, num9]);
                list7.Add(this.innerFrames[2, num9 + 1]);
                this.frameRegions.Add(new PictureOutline(list6, list7, this.framePictures[(num9 * 3) + 5]));
            }
            // Full-height blocks two columns wide starting at column num10; picture num10 + 7 is
            // the right cell of the bottom row.
            for (int num10 = 0; num10 < 2; num10++)
            {
                List<ConnectionPanel> list8 = new List<ConnectionPanel>();
                list8.Add(this.innerFrames[num10, 0]);
                list8.Add(this.innerFrames[num10, 1]);
                list8.Add(this.innerFrames[num10, 2]);
                list8.Add(this.gridFrames[num10, 3]);
                list8.Add(this.gridFrames[num10 + 1, 3]);
                list8.Add(this.innerFrames[num10 + 2, 2]);
                list8.Add(this.innerFrames[num10 + 2, 1]);
                list8.Add(this.innerFrames[num10 + 2, 0]);
                list8.Add(this.gridFrames[num10 + 1, 0]);
                list8.Add(this.gridFrames[num10, 0]);
                List<ConnectionPanel> list9 = new List<ConnectionPanel>();
                list9.Add(this.innerFrames[num10 + 1, 0]);
                list9.Add(this.innerFrames[num10 + 1, 1]);
                list9.Add(this.innerFrames[num10 + 1, 2]);
                list9.Add(this.gridFrames[num10, 1]);
                list9.Add(this.gridFrames[num10 + 1, 1]);
                list9.Add(this.gridFrames[num10, 2]);
                list9.Add(this.gridFrames[num10 + 1, 2]);
                this.frameRegions.Add(new PictureOutline(list8, list9, this.framePictures[num10 + 7]));
            }
            // The whole grid: the boundary holds the twelve outer members and the inner list the
            // twelve others, so together they cover all 24.
            List<ConnectionPanel> cont3 = new List<ConnectionPanel> {
                this.gridFrames[0, 0],
                this.gridFrames[1, 0],
                this.gridFrames[2, 0],
                this.innerFrames[3, 0],
                this.innerFrames[3, 1],
                this.innerFrames[3, 2],
                this.gridFrames[2, 3],
                this.gridFrames[1, 3],
                this.gridFrames[0, 3],
                this.innerFrames[0, 2],
                this.innerFrames[0, 1],
                this.innerFrames[0, 0]
            };
            List<ConnectionPanel> items = new List<ConnectionPanel> {
                this.gridFrames[0, 1],
                this.gridFrames[1, 1],
                this.gridFrames[2, 1],
                this.gridFrames[0, 2],
                this.gridFrames[1, 2],
                this.gridFrames[2, 2],
                this.innerFrames[1, 0],
                this.innerFrames[1, 1],
                this.innerFrames[1, 2],
                this.innerFrames[2, 0],
                this.innerFrames[2, 1],
                this.innerFrames[2, 2]
            };
            // Added last, as region 35, with picture 8, the bottom-right cell.
            this.frameRegions.Add(new PictureOutline(cont3, items, this.framePictures[8]));
        }

        /// <summary>
        /// Creates the 24 members, each finding its picture, combo box and check box by name, gives
        /// each its option and slot controls and its two end points, then builds the regions.
        /// linkOne to linkSix must already exist.
        /// </summary>
        private void BuildParts()
        {
            this.frameParts = new List<ConnectionPanel>();
            // Cumulative option sets: cont to cont3 hold linkOne, then linkOne and linkTwo, then
            // linkOne to linkThree; cont4 to cont6 do the same with linkFour to linkSix.
            List<ConnectionPanel.OptionControl> cont = new List<ConnectionPanel.OptionControl>();
            List<ConnectionPanel.OptionControl> cont2 = new List<ConnectionPanel.OptionControl>();
            List<ConnectionPanel.OptionControl> cont3 = new List<ConnectionPanel.OptionControl>();
            List<ConnectionPanel.OptionControl> cont4 = new List<ConnectionPanel.OptionControl>();
            List<ConnectionPanel.OptionControl> cont5 = new List<ConnectionPanel.OptionControl>();
            List<ConnectionPanel.OptionControl> cont6 = new List<ConnectionPanel.OptionControl>();
            cont.Add(this.linkOne);
            cont2.Add(this.linkOne);
            cont2.Add(this.linkTwo);
            cont3.Add(this.linkOne);
            cont3.Add(this.linkTwo);
            cont3.Add(this.linkThree);
            cont4.Add(this.linkFour);
            cont5.Add(this.linkFour);
            cont5.Add(this.linkFive);
            cont6.Add(this.linkFour);
            cont6.Add(this.linkFive);
            cont6.Add(this.linkSix);
            // Each slot control is shared by the four members meeting at one interior node: k3 at
            // node (1, 1), k4 at (2, 1), item at (1, 2) and k2 at (2, 2), as the name-number
            // checks below assign them.
            ConnectionPanel.SlotControl item = new ConnectionPanel.SlotControl(this.comboFour, this.optionOne, this.sharedValueBox, this);
            ConnectionPanel.SlotControl k2 = new ConnectionPanel.SlotControl(this.comboThree, this.optionTwo, this.sharedValueBox, this);
            ConnectionPanel.SlotControl k3 = new ConnectionPanel.SlotControl(this.comboTwo, this.optionThree, this.sharedValueBox, this);
            ConnectionPanel.SlotControl k4 = new ConnectionPanel.SlotControl(this.comboOne, this.optionFour, this.sharedValueBox, this);
            // Row i is the outer loop and column j2 the inner one, so horizontal members enter
            // frameParts in the order c + r*3.
            for (int i = 0; i < 4; i++)
            {
                for (int j2 = 0; j2 < 3; j2++)
                {
                    // Control names are numbered 1 to 12 in the same order: gridFrames[2, 1] uses
                    // PictureBox6, PictureBox6ComboBox and PictureBox6Check.
                    int num3 = (j2 + (i * 3)) + 1;
                    // Find searches nested controls too; indexing [0] throws when no control has
                    // the name, so every numbered control must exist.
                    PictureBox ox = this.Controls.Find("PictureBox" + num3, true)[0] as PictureBox;
                    ComboBox box = this.Controls.Find("PictureBox" + num3 + "ComboBox", true)[0] as ComboBox;
                    CheckBox box2 = this.Controls.Find("PictureBox" + num3 + "Check", true)[0] as CheckBox;
                    List<ConnectionPanel.OptionControl> list = new List<ConnectionPanel.OptionControl>();
                    List<ConnectionPanel.SlotControl> list2 = new List<ConnectionPanel.SlotControl>();
                    // Members in the top and bottom rows (numbers 1 to 3 and 10 to 12) touch no
                    // interior node and keep an empty slot list.
                    if (num3 == 4)
                    {
                        list2.Add(k3);
                    }
                    else if (num3 == 5)
                    {
                        list2.Add(k3);
                        list2.Add(k4);
                    }
                    else if (num3 == 6)
                    {
                        list2.Add(k4);
                    }
                    else if (num3 == 7)
                    {
                        list2.Add(item);
                    }
                    else if (num3 == 8)
                    {
                        list2.Add(item);
                        list2.Add(k2);
                    }
                    else if (num3 == 9)
                    {
                        list2.Add(k2);
                    }
                    // Column j2 receives linkOne up to link number j2 + 1: column 0 only linkOne,
                    // column 2 all three.
                    if (j2 == 0)
                    {
                        list.AddRange(cont);
                    }
                    else if (j2 == 1)
                    {
                        list.AddRange(cont2);
                    }
                    else if (j2 == 2)
                    {
                        list.AddRange(cont3);
                    }
                    // Rows 2 and 3 also get linkFive and row 3 linkSix as well; rows 0 and 1 get
                    // nothing beyond the column set.
                    if (i == 2)
                    {
                        list.Add(this.linkFive);
                    }
                    else if (i == 3)
                    {
                        list.Add(this.linkFive);
                        list.Add(this.linkSix);
                    }
                    this.gridFrames[j2, i] = new ConnectionPanel(ox, list, box, box2, this.commonTextBox, list2, this.sharedImageCombo, this);
                    this.frameParts.Add(this.gridFrames[j2, i]);
                }
            }
            // Vertical members, row k outer and column m inner, follow the horizontal ones in
            // frameParts at 12 + m + k*4; rows take linkFour onward cumulatively, columns 2 and 3
            // add linkTwo, and column 3 also linkThree.
            for (int k = 0; k < 3; k++)
            {
                for (int m = 0; m < 4; m++)
                {
                    List<ConnectionPanel.OptionControl> list4 = new List<ConnectionPanel.OptionControl>();
                    if (k == 0)
                    {
                        list4.AddRange(cont4);
                    }
                    else if (k == 1)
                    {
                        list4.AddRange(cont5);
                    }
                    else if (k == 2)
                    {
                        list4.AddRange(cont6);
                    }
                    if (m == 2)
                    {
                        list4.Add(this.linkTwo);
                    }
                    else if (m == 3)
                    {
                        list4.Add(this.linkTwo);
                        list4.Add(this.linkThree);
                    }
                    // Names run from 13 to 24 in that order: innerFrames[3, 2] is PictureBox24.
                    int num6 = (m + (k * 4)) + 13;
                    PictureBox box3 = this.Controls.Find("PictureBox" + num6, true)[0] as PictureBox;
                    ComboBox box4 = this.Controls.Find("PictureBox" + num6 + "ComboBox", true)[0] as ComboBox;
                    CheckBox box5 = this.Controls.Find("PictureBox" + num6 + "Check", true)[0] as CheckBox;
                    List<ConnectionPanel.SlotControl> list5 = new List<ConnectionPanel.SlotControl>();
                    // 0x12, 0x13, 0x16 and 0x17 are 18, 19, 22 and 23; only vertical members in
                    // columns 1 and 2 touch interior nodes, and those in row 1 (18 and 19) touch
                    // two.
                    if (num6 == 14)
                    {
                        list5.Add(k3);
                    }
                    else if (num6 == 15)
                    {
                        list5.Add(k4);
                    }
                    else if (num6 == 0x12)
                    {
                        list5.Add(item);
                        list5.Add(k3);
                    }
                    else if (num6 == 0x13)
                    {
                        list5.Add(k2);
                        list5.Add(k4);
                    }
                    else if (num6 == 0x16)
                    {
                        list5.Add(item);
                    }
                    else if (num6 == 0x17)
                    {
                        list5.Add(k2);
                    }
                    // Every member shares commonTextBox and sharedImageCombo with all the others.
                    this.innerFrames[m, k] = new ConnectionPanel(box3, list4, box4, box5, this.commonTextBox, list5, this.sharedImageCombo, this);
                    this.frameParts.Add(this.innerFrames[m, k]);
                }
            }
            // A 4 by 4 lattice of nodes 100 apart, x from 50 to 350 left to right and y from 350
            // for node row 0 down to 50 for node row 3.
            Geometry3d.Point vec = new Geometry3d.Point(50.0, 350.0, 0.0);
            Geometry3d.Point point2 = new Geometry3d.Point(150.0, 350.0, 0.0);
            Geometry3d.Point point3 = new Geometry3d.Point(250.0, 350.0, 0.0);
            Geometry3d.Point point4 = new Geometry3d.Point(350.0, 350.0, 0.0);
            Geometry3d.Point point5 = new Geometry3d.Point(50.0, 250.0, 0.0);
            Geometry3d.Point point6 = new Geometry3d.Point(150.0, 250.0, 0.0);
            Geometry3d.Point point7 = new Geometry3d.Point(250.0, 250.0, 0.0);
            Geometry3d.Point point8 = new Geometry3d.Point(350.0, 250.0, 0.0);
            Geometry3d.Point point9 = new Geometry3d.Point(50.0, 150.0, 0.0);
            Geometry3d.Point point10 = new Geometry3d.Point(150.0, 150.0, 0.0);
            Geometry3d.Point point11 = new Geometry3d.Point(250.0, 150.0, 0.0);
            Geometry3d.Point point12 = new Geometry3d.Point(350.0, 150.0, 0.0);
            Geometry3d.Point point13 = new Geometry3d.Point(50.0, 50.0, 0.0);
            Geometry3d.Point point14 = new Geometry3d.Point(150.0, 50.0, 0.0);
            Geometry3d.Point point15 = new Geometry3d.Point(250.0, 50.0, 0.0);
            Geometry3d.Point point16 = new Geometry3d.Point(350.0, 50.0, 0.0);
            // A horizontal member gets node (c, r) as ReferencePoint and node (c + 1, r) as
            // AnchorPoint, so it runs toward larger x; each assignment builds a new Point through
            // the copy constructor, so no two members share a point instance.
            this.gridFrames[0, 0].ReferencePoint = new Geometry3d.Point(vec);
            this.gridFrames[0, 0].AnchorPoint = new Geometry3d.Point(point2);
            this.gridFrames[1, 0].ReferencePoint = new Geometry3d.Point(point2);
            this.gridFrames[1, 0].AnchorPoint = new Geometry3d.Point(point3);
            this.gridFrames[2, 0].ReferencePoint = new Geometry3d.Point(point3);
            this.gridFrames[2, 0].AnchorPoint = new Geometry3d.Point(point4);
            this.gridFrames[0, 1].ReferencePoint = new Geometry3d.Point(point5);
            this.gridFrames[0, 1].AnchorPoint = new Geometry3d.Point(point6);
            this.gridFrames[1, 1].ReferencePoint = new Geometry3d.Point(point6);
            this.gridFrames[1, 1].AnchorPoint = new Geometry3d.Point(point7);
            this.gridFrames[2, 1].ReferencePoint = new Geometry3d.Point(point7);
            this.gridFrames[2, 1].AnchorPoint = new Geometry3d.Point(point8);
            this.gridFrames[0, 2].ReferencePoint = new Geometry3d.Point(point9);
            this.gridFrames[0, 2].AnchorPoint = new Geometry3d.Point(point10);
            this.gridFrames[1, 2].ReferencePoint = new Geometry3d.Point(point10);
            this.gridFrames[1, 2].AnchorPoint = new Geometry3d.Point(point11);
            this.gridFrames[2, 2].ReferencePoint = new Geometry3d.Point(point11);
            this.gridFrames[2, 2].AnchorPoint = new Geometry3d.Point(point12);
            this.gridFrames[0, 3].ReferencePoint = new Geometry3d.Point(point13);
            this.gridFrames[0, 3].AnchorPoint = new Geometry3d.Point(point14);
            this.gridFrames[1, 3].ReferencePoint = new Geometry3d.Point(point14);
            this.gridFrames[1, 3].AnchorPoint = new Geometry3d.Point(point15);
            this.gridFrames[2, 3].ReferencePoint = new Geometry3d.Point(point15);
            this.gridFrames[2, 3].AnchorPoint = new Geometry3d.Point(point16);
            // A vertical member gets node (c, r) as ReferencePoint and node (c, r + 1) as
            // AnchorPoint, so it runs toward smaller y.
            this.innerFrames[0, 0].ReferencePoint = new Geometry3d.Point(vec);
            this.innerFrames[0, 0].AnchorPoint = new Geometry3d.Point(point5);
            this.innerFrames[0, 1].ReferencePoint = new Geometry3d.Point(point5);
            this.innerFrames[0, 1].AnchorPoint = new Geometry3d.Point(point9);
            this.innerFrames[0, 2].ReferencePoint = new Geometry3d.Point(point9);
            this.innerFrames[0, 2].AnchorPoint = new Geometry3d.Point(point13);
            this.innerFrames[1, 0].ReferencePoint = new Geometry3d.Point(point2);
            this.innerFrames[1, 0].AnchorPoint = new Geometry3d.Point(point6);
            this.innerFrames[1, 1].ReferencePoint = new Geometry3d.Point(point6);
            this.innerFrames[1, 1].AnchorPoint = new Geometry3d.Point(point10);
            this.innerFrames[1, 2].ReferencePoint = new Geometry3d.Point(point10);
            this.innerFrames[1, 2].AnchorPoint = new Geometry3d.Point(point14);
            this.innerFrames[2, 0].ReferencePoint = new Geometry3d.Point(point3);
            this.innerFrames[2, 0].AnchorPoint = new Geometry3d.Point(point7);
            this.innerFrames[2, 1].ReferencePoint = new Geometry3d.Point(point7);
            this.innerFrames[2, 1].AnchorPoint = new Geometry3d.Point(point11);
            this.innerFrames[2, 2].ReferencePoint = new Geometry3d.Point(point11);
            this.innerFrames[2, 2].AnchorPoint = new Geometry3d.Point(point15);
            this.innerFrames[3, 0].ReferencePoint = new Geometry3d.Point(point4);
            this.innerFrames[3, 0].AnchorPoint = new Geometry3d.Point(point8);
            this.innerFrames[3, 1].ReferencePoint = new Geometry3d.Point(point8);
            this.innerFrames[3, 1].AnchorPoint = new Geometry3d.Point(point12);
            this.innerFrames[3, 2].ReferencePoint = new Geometry3d.Point(point12);
            this.innerFrames[3, 2].AnchorPoint = new Geometry3d.Point(point16);
            // Runs last, once all 24 members exist and carry their points, since the regions hold
            // references to them.
            this.BuildRegions();
        }

        /// <summary>
        /// Public wrapper over the base form's GetAttributeValue&lt;string&gt; for a given text
        /// box.
        /// </summary>
        public string GetAttributeText(TextBox textBox)
        {
            return base.GetAttributeValue<string>(textBox);
        }
    }
}
