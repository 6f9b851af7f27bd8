/*
 * Describes a frame of 24 members laid out on a grid and checks that layout for a Tekla Structures
 * plugin. The constructor copies the plugin's StructuresData into label settings, naming options,
 * nine panel settings and the members. The members go into a 3-by-4 horizontal grid and a 4-by-3
 * vertical grid, from which every rectangular face of the 3-by-3 cell grid is derived.
 * ValidateGeometry is then called with the picked input points: it turns them into a width and
 * height, fills missing column and row sizes through ComputeSizes, and tests the sizes and the
 * active members against the faces. IsValid and ValidationCode report the outcome, and the
 * properties expose the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using cs_net_lib;
using CS_Generate_window_frame_Net_m054;

/// <summary>
/// The constructor fills all state once; ValidateGeometry later overwrites points, sizes, isValid
/// and validationCode, so size properties read after it return the derived values rather than the
/// raw data fields.
/// </summary>
class FrameGenerator
{
    /// <summary>
    /// Kept by ValidateGeometry; only entries 0, 1 and 2 are read, each cast to a Point.
    /// </summary>
    private List<PluginBase.InputDefinition> inputs;

    /// <summary>
    /// Supplies IsDefaultValue for the unset checks and is handed to every BeamItem, LabelSettings
    /// and ComponentSettings this class creates.
    /// </summary>
    private PluginBase plugin;

    /// <summary>
    /// Four flags split from data.SizeEnabled, each compared with StringTable.bsu(7232): entries 0
    /// and 1 govern the column sizes, entries 2 and 3 the row sizes. ApplyDefaults guarantees four
    /// entries, so the indexing in ValidateGeometry stays in range.
    /// </summary>
    private List<string> sizeEnabled;

    /// <summary>
    /// All 24 members. Indices 0 to 11 hold horizontalGrid in member-number order; indices 12 to 23
    /// hold verticalGrid taken line by line, so index 12 + 3*m + n is verticalGrid[m, n].
    /// </summary>
    private List<BeamItem> frameMembers;

    private string description;

    private string nameText;

    private AssemblyNaming nameType;

    /// <summary>
    /// Kept within 0 to 2 by ApplyDefaults, which falls back to 1.
    /// </summary>
    private int position1;

    private double position2;

    private string prefix;

    private int startNumber;

    private BeamItem[,] horizontalGrid;

    /// <summary>
    /// Indexed [line, row]: four vertical lines, each split into three segments. The member number
    /// of [l, k] is l + 4*k + 13, e.g. [1, 2] is member 22.
    /// </summary>
    private BeamItem[,] verticalGrid;

    /// <summary>
    /// False only when data.CreateSide is 1; any other value, including unset, gives true.
    /// </summary>
    private bool isPrimarySide;

    /// <summary>
    /// Starts as InputInvalid and is overwritten by each failing check in ValidateGeometry. When
    /// several checks fail, the last one run decides the code.
    /// </summary>
    private ValidationError validationCode;

    /// <summary>
    /// Ten member label settings filled by LoadComponents in data-field order, so components[0]
    /// comes from the fields numbered 1.
    /// </summary>
    private List<LabelSettings> components;

    private bool includeSide;

    /// <summary>
    /// Clamped to 0..8 in the constructor. It chooses which offsets ValidateGeometry subtracts and
    /// whether the measured width or height replaces a column or row size.
    /// </summary>
    private int inputType;

    /// <summary>
    /// Starts true and is only ever lowered; ValidateGeometry never resets it, so once false it
    /// stays false for this instance.
    /// </summary>
    private bool isValid;

    private Model model;

    /// <summary>
    /// The four offsets fall back to 0 through ApplyDefaults. ValidateGeometry subtracts left and
    /// right from the measured width and bottom and top from the measured height, depending on
    /// inputType.
    /// </summary>
    private double offsetBottom;

    private double offsetLeft;

    private double offsetRight;

    private double offsetTop;

    /// <summary>
    /// Ten plate label settings; they are built with the shorter LabelSettings constructor, without
    /// a rotation or the false flag the member settings get.
    /// </summary>
    private List<LabelSettings> plateComponents;

    /// <summary>
    /// Every rectangle of cells in the 3-by-3 grid, 36 in all, built by BuildFaces at the end of
    /// LoadMembers, so the list exists once the constructor returns.
    /// </summary>
    private List<PartGroup> faces;

    /// <summary>
    /// point1 and point2 span the base line, and point3 sets the height by its distance from that
    /// line; all three stay null until ValidateGeometry reads them.
    /// </summary>
    private Point point1;

    private Point point2;

    private Point point3;

    /// <summary>
    /// Nine panel settings built from the P1 to P9 data fields with ProfileType1 to ProfileType9,
    /// in that order.
    /// </summary>
    private List<ComponentSettings> panels;

    /// <summary>
    /// Column sizes are checked as growing totals: first column, first two columns, all columns,
    /// which must satisfy 0 &lt; one &lt; oneTwo &lt; all. Entries the user left unset are derived
    /// by ComputeSizes.
    /// </summary>
    private double columnWidthOne;

    private double columnWidthOneTwo;

    private double columnWidthAll;

    /// <summary>
    /// Row sizes follow the same pattern as the columns: first row, first two rows, all rows.
    /// </summary>
    private double rowOneHeight;

    private double rowOneTwoHeight;

    private double rowAllHeight;

    /// <summary>
    /// Codes written by ValidateGeometry. The SideRows and SideColumns codes replace the
    /// Second/Third codes when the checked size came from the picked points. InputInvalid is the
    /// starting value and remains if no later check sets another code.
    /// </summary>
    public enum ValidationError
    {
        MemberOutsideFaces = 0, FirstRowInvalid = 1, SecondRowInvalid = 2, ThirdRowInvalid = 3, InputInvalid = 4
        , FirstRowOrColumnEmpty = 5, SideRowsInvalid = 6, SideColumnsInvalid = 7, FaceCountMismatch = 8
        , FirstColumnInvalid = 9, SecondColumnInvalid = 10, ThirdColumnInvalid = 11
    }

    /// <summary>
    /// Orientation handed to each BeamItem for its reinforcing member: ROW when the matching
    /// data.FourSegmentsN field is 1, otherwise COLUMN.
    /// </summary>
    public enum SegmentKind
    {
        COLUMN = 0, ROW = 1
    }

    /// <summary>
    /// Chosen from data.AssNameType in the constructor: 1 gives PrefixFirst, 2 gives Text, and any
    /// other value DescriptionFirst.
    /// </summary>
    public enum AssemblyNaming
    {
        DescriptionFirst = 0, PrefixFirst = 1, Text = 2
    }

    /// <summary>
    /// Reads everything from data once. LoadMembers must run after the grid arrays exist, because
    /// it writes into them by index and then builds faces from them. ApplyDefaults runs last
    /// because it rewrites the naming fields, offsets and sizeEnabled assigned in the lines before
    /// it.
    /// </summary>
    public FrameGenerator(PluginBase plugin, StructuresData data)
    {
        this.validationCode = ValidationError.InputInvalid;
        this.isValid = true;
        this.plugin = plugin;
        this.model = new Model();
        this.frameMembers = new List<BeamItem>();
        this.components = new List<LabelSettings>();
        this.plateComponents = new List<LabelSettings>();
        // Fixed sizes 3-by-4 and 4-by-3 match the loop bounds in LoadMembers and the indices used
        // in BuildFaces.
        this.horizontalGrid = new BeamItem[3, 4];
        this.verticalGrid = new BeamItem[4, 3];
        this.LoadComponents(data);
        this.LoadMembers(data);
        this.position1 = data.AssPosition1;
        this.position2 = data.AssPosition2;
        this.prefix = data.AssPrefix;
        this.startNumber = data.AssStartNumber;
        this.description = data.AssDescription;
        this.nameText = data.AssNameText;
        this.nameType = AssemblyNaming.DescriptionFirst;
        if (data.AssNameType == 1)
        {
            this.nameType = AssemblyNaming.PrefixFirst;
        }
        else if (data.AssNameType == 2)
        {
            this.nameType = AssemblyNaming.Text;
        }

        // An empty string splits into one empty entry; ApplyDefaults then replaces any list that
        // does not have exactly four entries.
        this.sizeEnabled = new List<string>(data.SizeEnabled.Split(';'));
        this.columnWidthAll = data.ColAllWidth;
        this.columnWidthOneTwo = data.ColOneTwoWidth;
        this.columnWidthOne = data.ColOneWidth;
        this.rowAllHeight = data.RowAllHeight;
        this.rowOneHeight = data.RowOneHeight;
        this.rowOneTwoHeight = data.RowOneTwoHeight;
        this.isPrimarySide = (data.CreateSide != 1);
        this.panels = new List<ComponentSettings>();
        // Panels are added in order 1 to 9, so panels[i] uses the P(i+1) fields; each also
        // receives the whole data object and the plugin.
        this.panels.Add(new ComponentSettings(data.P1Side, data.P1EntityType, data.P1HorizontalHinge1, data.P1HorizontalHinge2
            , data.P1VerticalHinge1, data.P1VerticalHinge2, data.P1VerticalHinge3, data.P1Slide1, data.P1Slide2
            , data.ProfileType1, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P2Side, data.P2EntityType, data.P2HorizontalHinge1, data.P2HorizontalHinge2
            , data.P2VerticalHinge1, data.P2VerticalHinge2, data.P2VerticalHinge3, data.P2Slide1, data.P2Slide2
            , data.ProfileType2, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P3Side, data.P3EntityType, data.P3HorizontalHinge1, data.P3HorizontalHinge2
            , data.P3VerticalHinge1, data.P3VerticalHinge2, data.P3VerticalHinge3, data.P3Slide1, data.P3Slide2
            , data.ProfileType3, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P4Side, data.P4EntityType, data.P4HorizontalHinge1, data.P4HorizontalHinge2
            , data.P4VerticalHinge1, data.P4VerticalHinge2, data.P4VerticalHinge3, data.P4Slide1, data.P4Slide2
            , data.ProfileType4, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P5Side, data.P5EntityType, data.P5HorizontalHinge1, data.P5HorizontalHinge2
            , data.P5VerticalHinge1, data.P5VerticalHinge2, data.P5VerticalHinge3, data.P5Slide1, data.P5Slide2
            , data.ProfileType5, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P6Side, data.P6EntityType, data.P6HorizontalHinge1, data.P6HorizontalHinge2
            , data.P6VerticalHinge1, data.P6VerticalHinge2, data.P6VerticalHinge3, data.P6Slide1, data.P6Slide2
            , data.ProfileType6, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P7Side, data.P7EntityType, data.P7HorizontalHinge1, data.P7HorizontalHinge2
            , data.P7VerticalHinge1, data.P7VerticalHinge2, data.P7VerticalHinge3, data.P7Slide1, data.P7Slide2
            , data.ProfileType7, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P8Side, data.P8EntityType, data.P8HorizontalHinge1, data.P8HorizontalHinge2
            , data.P8VerticalHinge1, data.P8VerticalHinge2, data.P8VerticalHinge3, data.P8Slide1, data.P8Slide2
            , data.ProfileType8, data, this.plugin));
        this.panels.Add(new ComponentSettings(data.P9Side, data.P9EntityType, data.P9HorizontalHinge1, data.P9HorizontalHinge2
            , data.P9VerticalHinge1, data.P9VerticalHinge2, data.P9VerticalHinge3, data.P9Slide1, data.P9Slide2
            , data.ProfileType9, data, this.plugin));
        // Values outside 0 to 8 fall back to 0, the mode that subtracts all four offsets and takes
        // both width and height from the points.
        this.inputType = data.InputType;
        if (this.inputType < 0 || this.inputType > 8)
        {
            this.inputType = 0;
        }

        this.offsetLeft = data.OffsetLeft;
        this.offsetRight = data.OffsetRight;
        this.offsetTop = data.OffsetTop;
        this.offsetBottom = data.OffsetBottom;
        this.includeSide = data.IncludeSide == 1;
        // Must come after every assignment above, since it only patches values that are unset or
        // out of range in place.
        this.ApplyDefaults();
    }

    /// <summary>
    /// Returns the list instance the class itself uses, so changes made by callers are seen by
    /// ValidateGeometry.
    /// </summary>
    public List<BeamItem> FrameMembers
    {
        get
        {
            return frameMembers;
        }

        private set
        {
            frameMembers = value;
        }
    }

    public string Description
    {
        get
        {
            return description;
        }

        private set
        {
            description = value;
        }
    }

    public string NameText
    {
        get
        {
            return nameText;
        }

        private set
        {
            nameText = value;
        }
    }

    public AssemblyNaming NameType
    {
        get
        {
            return nameType;
        }

        private set
        {
            nameType = value;
        }
    }

    public int Position1
    {
        get
        {
            return position1;
        }

        private set
        {
            position1 = value;
        }
    }

    public double Position2
    {
        get
        {
            return position2;
        }

        private set
        {
            position2 = value;
        }
    }

    public string Prefix
    {
        get
        {
            return prefix;
        }

        private set
        {
            prefix = value;
        }
    }

    public int StartNumber
    {
        get
        {
            return startNumber;
        }

        private set
        {
            startNumber = value;
        }
    }

    /// <summary>
    /// Returns the array itself; BuildFaces and LoadMembers read and write the grid through this
    /// property rather than the field.
    /// </summary>
    public BeamItem[,] HorizontalGrid
    {
        get
        {
            return horizontalGrid;
        }

        private set
        {
            horizontalGrid = value;
        }
    }

    public BeamItem[,] VerticalGrid
    {
        get
        {
            return verticalGrid;
        }

        private set
        {
            verticalGrid = value;
        }
    }

    public bool IsPrimarySide
    {
        get
        {
            return isPrimarySide;
        }

        private set
        {
            isPrimarySide = value;
        }
    }

    /// <summary>
    /// Read this together with IsValid: the code is left at its last value and is not cleared when
    /// checks pass.
    /// </summary>
    public ValidationError ValidationCode
    {
        get
        {
            return validationCode;
        }

        private set
        {
            validationCode = value;
        }
    }

    public List<LabelSettings> Components
    {
        get
        {
            return components;
        }

        private set
        {
            components = value;
        }
    }

    public bool IncludeSide
    {
        get
        {
            return includeSide;
        }

        private set
        {
            includeSide = value;
        }
    }

    public int InputType
    {
        get
        {
            return inputType;
        }

        private set
        {
            inputType = value;
        }
    }

    public bool IsValid
    {
        get
        {
            return isValid;
        }

        private set
        {
            isValid = value;
        }
    }

    public Model Model
    {
        get
        {
            return model;
        }

        private set
        {
            model = value;
        }
    }

    public double OffsetBottom
    {
        get
        {
            return offsetBottom;
        }

        private set
        {
            offsetBottom = value;
        }
    }

    public double OffsetLeft
    {
        get
        {
            return offsetLeft;
        }

        private set
        {
            offsetLeft = value;
        }
    }

    public double OffsetRight
    {
        get
        {
            return offsetRight;
        }

        private set
        {
            offsetRight = value;
        }
    }

    public double OffsetTop
    {
        get
        {
            return offsetTop;
        }

        private set
        {
            offsetTop = value;
        }
    }

    public List<LabelSettings> PlateComponents
    {
        get
        {
            return plateComponents;
        }

        private set
        {
            plateComponents = value;
        }
    }

    /// <summary>
    /// Each PartGroup holds an outline list and an inner list of members taken from the two grids.
    /// </summary>
    public List<PartGroup> Faces
    {
        get
        {
            return faces;
        }

        private set
        {
            faces = value;
        }
    }

    /// <summary>
    /// Null until ValidateGeometry has run, and also null if the matching input was not a Point.
    /// </summary>
    public Point Point1
    {
        get
        {
            return point1;
        }

        private set
        {
            point1 = value;
        }
    }

    public Point Point2
    {
        get
        {
            return point2;
        }

        private set
        {
            point2 = value;
        }
    }

    public Point Point3
    {
        get
        {
            return point3;
        }

        private set
        {
            point3 = value;
        }
    }

    public List<ComponentSettings> Panels
    {
        get
        {
            return panels;
        }

        private set
        {
            panels = value;
        }
    }

    public double ColumnWidthOne
    {
        get
        {
            return columnWidthOne;
        }

        private set
        {
            columnWidthOne = value;
        }
    }

    public double ColumnWidthOneTwo
    {
        get
        {
            return columnWidthOneTwo;
        }

        private set
        {
            columnWidthOneTwo = value;
        }
    }

    public double ColumnWidthAll
    {
        get
        {
            return columnWidthAll;
        }

        private set
        {
            columnWidthAll = value;
        }
    }

    public double RowOneHeight
    {
        get
        {
            return rowOneHeight;
        }

        private set
        {
            rowOneHeight = value;
        }
    }

    public double RowOneTwoHeight
    {
        get
        {
            return rowOneTwoHeight;
        }

        private set
        {
            rowOneTwoHeight = value;
        }
    }

    public double RowAllHeight
    {
        get
        {
            return rowAllHeight;
        }

        private set
        {
            rowAllHeight = value;
        }
    }

    /// <summary>
    /// Works in two stages. The geometry stage, inside a try block where any exception only marks
    /// the result invalid, measures the points and completes and checks the sizes. The topology
    /// stage runs only if the first left isValid true, and tests the active members against the
    /// faces. The derived sizes are stored in the fields, so later property reads see them.
    /// </summary>
    public void ValidateGeometry(List<PluginBase.InputDefinition> inputs)
    {
        try
        {
            // A null or empty list only marks invalid; the null-point test below then returns. A
            // list with one or two entries throws on indexing and is caught, also giving invalid.
            this.inputs = inputs;
            if (this.inputs == null || this.inputs.Count == 0)
            {
                this.isValid = false;
            }
            else
            {
                // The as cast yields null for an input that is not a Point, which the next test
                // rejects.
                this.point1 = this.inputs[0].GetInput() as Point;
                this.point2 = this.inputs[1].GetInput() as Point;
                this.point3 = this.inputs[2].GetInput() as Point;
            }

            if ((this.point1 == null) || (this.point2 == null) || (this.point3 == null))
            {
                this.isValid = false;
                return;
            }

            // Projects point3 onto the line through point1 and point2. When Geo.CompareTwoPoints3D
            // reports the projection equal to point3, there is no height to measure, so the input
            // is rejected.
            Point projectedPoint = Projection.PointToLine(this.point3, new Line(this.point1, this.point2));
            if (Geo.CompareTwoPoints3D(projectedPoint, this.point3))
            {
                this.isValid = false;
                return;
            }

            // Height is the perpendicular distance of point3 from the base line, and width is the
            // distance from point1 to point2. Example: (0,0,0), (1200,0,0) and (300,900,0) give
            // width 1200 and height 900.
            double height = Geo.GetDistanceBeetveenTwoPoints3D(projectedPoint, this.point3);
            double width = Geo.GetDistanceBeetveenTwoPoints3D(this.point1, this.point2);
            // Mode 0 trims both directions, mode 1 only the width, modes 2 and 4 only the height,
            // and every other mode keeps the raw distances. Example: left 50 and right 50 turn
            // width 1200 into 1100.
            if (this.inputType == 0)
            {
                width -= this.offsetLeft;
                width -= this.offsetRight;
                height -= this.offsetBottom;
                height -= this.offsetTop;
            }
            else if (this.inputType == 1)
            {
                width -= this.offsetLeft;
                width -= this.offsetRight;
            }
            else if (this.inputType == 2)
            {
                height -= this.offsetBottom;
                height -= this.offsetTop;
            }
            else if (this.inputType == 4)
            {
                height -= this.offsetBottom;
                height -= this.offsetTop;
            }

            // Records whether a size came from the points; the order checks below then report
            // SideRows or SideColumns codes instead of the numbered ones.
            bool rowsFromInput = false;
            bool columnsFromInput = false;
            // In modes 0 and 1 the measured width replaces the largest enabled column size. That
            // is the all-columns width if flag 1 matches StringTable.bsu(7232), else the first-two
            // width if flag 0 matches, else the first column width.
            if (this.inputType == 0 || this.inputType == 1)
            {
                columnsFromInput = true;
                if (this.sizeEnabled[1] == StringTable.bsu(7232))
                {
                    this.columnWidthAll = width;
                }
                else if (this.sizeEnabled[0] == StringTable.bsu(7232))
                {
                    this.columnWidthOneTwo = width;
                }
                else
                {
                    this.columnWidthOne = width;
                }
            }

            // The same choice for rows in modes 0, 2 and 4, using flags 3 and 2.
            if (this.inputType == 0 || this.inputType == 2 || this.inputType == 4)
            {
                rowsFromInput = true;
                if (this.sizeEnabled[3] == StringTable.bsu(7232))
                {
                    this.rowAllHeight = height;
                }
                else if (this.sizeEnabled[2] == StringTable.bsu(7232))
                {
                    this.rowOneTwoHeight = height;
                }
                else
                {
                    this.rowOneHeight = height;
                }
            }

            // The unset tests come after the point-derived size is written, so ComputeSizes sees
            // the measured value rather than the stored data value for that entry.
            bool rowOneDefault = this.plugin.IsDefaultValue(this.rowOneHeight);
            bool rowOneTwoDefault = this.plugin.IsDefaultValue(this.rowOneTwoHeight);
            bool rowAllDefault = this.plugin.IsDefaultValue(this.rowAllHeight);
            bool columnOneDefault = this.plugin.IsDefaultValue(this.columnWidthOne);
            bool columnOneTwoDefault = this.plugin.IsDefaultValue(this.columnWidthOneTwo);
            bool columnAllDefault = this.plugin.IsDefaultValue(this.columnWidthAll);
            // Columns are packed as [one, oneTwo, all] so ComputeSizes can fill gaps in place; the
            // results are then copied back into the fields.
            List<double> sizes = new List<double>();
            sizes.Add(this.columnWidthOne);
            sizes.Add(this.columnWidthOneTwo);
            sizes.Add(this.columnWidthAll);
            this.ComputeSizes(sizes, columnOneDefault, columnOneTwoDefault, columnAllDefault, this.sizeEnabled[0] == StringTable.bsu(7232), this.sizeEnabled[1] == StringTable.bsu(7232));
            // Stored back even when ComputeSizes placed double.MaxValue or half of it, so
            // ColumnWidth properties can return those values afterwards.
            this.columnWidthOne = sizes[0];
            this.columnWidthOneTwo = sizes[1];
            this.columnWidthAll = sizes[2];
            sizes = new List<double>();
            sizes.Add(this.rowOneHeight);
            sizes.Add(this.rowOneTwoHeight);
            sizes.Add(this.rowAllHeight);
            // Rows go through the same routine, with flags 2 and 3 deciding whether the first-two
            // and all-rows entries are enabled.
            this.ComputeSizes(sizes, rowOneDefault, rowOneTwoDefault, rowAllDefault, this.sizeEnabled[2] == StringTable.bsu(7232), this.sizeEnabled[3] == StringTable.bsu(7232));
            this.rowOneHeight = sizes[0];
            this.rowOneTwoHeight = sizes[1];
            this.rowAllHeight = sizes[2];
            // Rows are checked first, then columns, each size against zero or the previous size.
            // Every check runs and the last failing one sets the code, so a column error
            // overwrites a row error.
            if (Compare.LE(this.rowOneHeight, 0.0))
            {
                this.isValid = false;
                this.validationCode = ValidationError.FirstRowInvalid;
            }

            if (Compare.LE(this.rowOneTwoHeight, this.rowOneHeight))
            {
                this.isValid = false;
                this.validationCode = ValidationError.SecondRowInvalid;
                // When the heights came from the picked points, the failure is reported as
                // SideRowsInvalid instead.
                if (rowsFromInput)
                {
                    this.validationCode = ValidationError.SideRowsInvalid;
                }
            }

            if (Compare.LE(this.rowAllHeight, this.rowOneTwoHeight))
            {
                this.isValid = false;
                this.validationCode = ValidationError.ThirdRowInvalid;
                if (rowsFromInput)
                {
                    this.validationCode = ValidationError.SideRowsInvalid;
                }
            }

            if (Compare.LE(this.columnWidthOne, 0.0))
            {
                this.isValid = false;
                this.validationCode = ValidationError.FirstColumnInvalid;
            }

            if (Compare.LE(this.columnWidthOneTwo, this.columnWidthOne))
            {
                this.isValid = false;
                this.validationCode = ValidationError.SecondColumnInvalid;
                // When the widths came from the picked points, the failure is reported as
                // SideColumnsInvalid instead.
                if (columnsFromInput)
                {
                    this.validationCode = ValidationError.SideColumnsInvalid;
                }
            }

            if (Compare.LE(this.columnWidthAll, this.columnWidthOneTwo))
            {
                this.isValid = false;
                this.validationCode = ValidationError.ThirdColumnInvalid;
                if (columnsFromInput)
                {
                    this.validationCode = ValidationError.SideColumnsInvalid;
                }
            }
        }
        catch
        {
            // Any exception in the geometry stage, such as too few inputs, lowers isValid and
            // keeps whatever code was set before.
            this.isValid = false;
        }

        if (!this.isValid)
        {
            // The topology checks only run on a layout whose points and sizes passed.
            return;
        }

        // Only active members and faces that PartGroup reports complete take part in the checks
        // below.
        List<BeamItem> activeMembers = new List<BeamItem>();
        List<PartGroup> completeFaces = new List<PartGroup>();
        foreach (BeamItem member in this.frameMembers)
        {
            if (member.IsActive)
            {
                activeMembers.Add(member);
            }
        }

        foreach (PartGroup face in this.faces)
        {
            if (face.IsComplete())
            {
                completeFaces.Add(face);
            }
        }

        // Every active member must belong to at least one complete face. Otherwise the layout is
        // invalid with code MemberOutsideFaces.
        foreach (BeamItem activeMember in activeMembers)
        {
            // Stops at the first complete face that contains the member; one uncovered member ends
            // the whole scan.
            bool contained = false;
            foreach (PartGroup completeFace in completeFaces)
            {
                contained = completeFace.ContainsPart(activeMember);
                if (contained)
                {
                    break;
                }
            }

            if (!contained)
            {
                this.isValid = false;
                this.validationCode = ValidationError.MemberOutsideFaces;
                break;
            }
        }

        // Connectivity check, run even if the member check failed. Starting from the first
        // complete face, each face that overlaps any face already gathered is moved into the
        // gathered list. Any face left over is not joined to the rest and gives FaceCountMismatch,
        // which overwrites MemberOutsideFaces.
        if (completeFaces.Count > 1)
        {
            List<PartGroup> connectedFaces = new List<PartGroup>();
            connectedFaces.Add(completeFaces[0]);
            completeFaces.RemoveAt(0);
            bool overlaps = false;
            for (int j = 0; j < completeFaces.Count; j++)
            {
                foreach (PartGroup connectedFace in connectedFaces)
                {
                    if (connectedFace.Overlaps(completeFaces[j]))
                    {
                        overlaps = true;
                        break;
                    }
                }

                if (overlaps)
                {
                    connectedFaces.Add(completeFaces[j]);
                    completeFaces.RemoveAt(j);
                    // After the loop increment j becomes 0, so the scan restarts: a newly gathered
                    // face can link faces that were passed over earlier.
                    j = -1;
                    overlaps = false;
                }
            }

            if (completeFaces.Count != 0)
            {
                this.isValid = false;
                this.validationCode = ValidationError.FaceCountMismatch;
            }
        }

        if (this.isValid)
        {
            this.isValid = (this.frameMembers[12].IsActive || this.frameMembers[13].IsActive || this.frameMembers[14].IsActive);
            if (this.isValid)
            {
                this.isValid = (this.frameMembers[0].IsActive || this.frameMembers[1].IsActive || this.frameMembers[2].IsActive);
            }

            if (!this.isValid)
            {
                this.validationCode = ValidationError.FirstRowOrColumnEmpty;
            }
        }
    }

    /// <summary>
    /// Fills unset entries of sizes = [first, firstTwo, all] in place. firstSizeFlag and
    /// secondSizeFlag say whether the firstTwo and all entries are enabled. Derived values split
    /// evenly, so one given size of 300 leads to 300, 600, 900.
    /// </summary>
    private void ComputeSizes(List<double> sizes, bool firstIsDefault, bool secondIsDefault, bool totalIsDefault, bool firstSizeFlag, bool secondSizeFlag)
    {
        // First size unset: take half of a given firstTwo when that entry is enabled, else a third
        // of a given total when the total is enabled. Otherwise there is nothing to derive from
        // and the result is invalid. Example: firstTwo 600 gives 300, and total 900 also gives
        // 300.
        if (firstIsDefault)
        {
            if (!secondIsDefault & firstSizeFlag)
            {
                sizes[0] = sizes[1] / 2.0;
            }
            else
            {
                if (!totalIsDefault & secondSizeFlag)
                {
                    sizes[0] = sizes[2] / 3.0;
                }
                else
                {
                    this.isValid = false;
                }
            }
        }

        // firstTwo unset: twice the first, or, with a given enabled total, the midpoint between
        // first and total. Example: first 300 and total 900 give (900 - 300) / 2 + 300 = 600.
        if (secondIsDefault)
        {
            sizes[1] = 2.0 * sizes[0];
            if (!totalIsDefault & secondSizeFlag)
            {
                sizes[1] = (sizes[2] - sizes[0]) / 2.0 + sizes[0];
            }
        }
        else
        {
            // A given firstTwo whose flag is off is set to double.MaxValue / 2.
            if (!firstSizeFlag)
            {
                sizes[1] = double.MaxValue / 2.0;
            }
        }

        // Total unset but enabled: first plus firstTwo, e.g. 300 + 600 = 900.
        if (totalIsDefault & secondSizeFlag)
        {
            sizes[2] = sizes[0] + sizes[1];
            return;
        }

        // An enabled total that was given stays unchanged.
        if (secondSizeFlag)
        {
            return;
        }

        // A disabled total becomes double.MaxValue, which exceeds any finite firstTwo.
        sizes[2] = double.MaxValue;
    }

    /// <summary>
    /// Replaces unset or out-of-range settings with fallbacks, using plugin.IsDefaultValue to spot
    /// unset fields.
    /// </summary>
    private void ApplyDefaults()
    {
        // An unset position1, or one outside 0 to 2, becomes 1.
        if (this.plugin.IsDefaultValue(this.position1) || this.position1 < 0 || this.position1 > 2)
        {
            this.position1 = 1;
        }

        if (this.plugin.IsDefaultValue(this.position2))
        {
            this.position2 = 0.0;
        }

        // An empty prefix counts as unset too and gets StringTable.bsu(20606).
        if (this.plugin.IsDefaultValue(this.prefix) || this.prefix == string.Empty)
        {
            this.prefix = StringTable.bsu(20606);
        }

        // Start numbers below 1 become 1.
        if (this.plugin.IsDefaultValue(this.startNumber) || this.startNumber < 1)
        {
            this.startNumber = 1;
        }

        // Unset description and name text become empty strings, so callers never see the plugin's
        // unset value.
        if (this.plugin.IsDefaultValue(this.description))
        {
            this.description = string.Empty;
        }

        if (this.plugin.IsDefaultValue(this.nameText))
        {
            this.nameText = string.Empty;
        }

        if (this.plugin.IsDefaultValue(this.offsetLeft))
        {
            this.offsetLeft = 0.0;
        }

        if (this.plugin.IsDefaultValue(this.offsetRight))
        {
            this.offsetRight = 0.0;
        }

        if (this.plugin.IsDefaultValue(this.offsetTop))
        {
            this.offsetTop = 0.0;
        }

        if (this.plugin.IsDefaultValue(this.offsetBottom))
        {
            this.offsetBottom = 0.0;
        }

        // Guarantees exactly four flags for ValidateGeometry, which reads indices 0 to 3.
        if (this.sizeEnabled.Count != 4)
        {
            this.sizeEnabled.Clear();
            this.sizeEnabled.Add(StringTable.bsu(7238));
            this.sizeEnabled.Add(StringTable.bsu(7238));
            this.sizeEnabled.Add(StringTable.bsu(7238));
            this.sizeEnabled.Add(StringTable.bsu(7238));
        }
    }

    /// <summary>
    /// Lists every rectangle of cells in the 3-by-3 grid as a PartGroup of outline and inner
    /// members, 36 in all. There are 18 one cell high, 9 one cell wide and two or three high, 4 of
    /// 2-by-2, 2 of 3 wide by 2 high, 2 of 2 wide by 3 high, and the whole grid. Outlines list the
    /// boundary members around the loop; inner lists the members strictly inside.
    /// </summary>
    private void BuildFaces()
    {
        this.faces = new List<PartGroup>();
        // One row high and span + 1 cells wide: span 0 gives 9 faces, span 1 gives 6, span 2 gives
        // 3. Example: span 1, row 0, column 0 has top horizontalGrid[0,0] and [1,0], right
        // verticalGrid[2,0], bottom [1,1] and [0,1], left verticalGrid[0,0], and verticalGrid[1,0]
        // inside.
        for (int span = 0; span < 3; span++)
        {
            for (int row = 0; row < 3; row++)
            {
                // column stops below 3 - span, so the right edge index column + 1 + span stays at
                // most 3.
                for (int column = 0; column < 3 - span; column++)
                {
                    List<BeamItem> outline = new List<BeamItem>();
                    outline.Add(this.HorizontalGrid[column, row]);
                    if (span > 0)
                    {
                        outline.Add(this.HorizontalGrid[column + 1, row]);
                    }

                    if (span > 1)
                    {
                        outline.Add(this.HorizontalGrid[column + 2, row]);
                    }

                    outline.Add(this.VerticalGrid[column + 1 + span, row]);
                    if (span > 1)
                    {
                        outline.Add(this.HorizontalGrid[column + 2, row + 1]);
                    }

                    if (span > 0)
                    {
                        outline.Add(this.HorizontalGrid[column + 1, row + 1]);
                    }

                    outline.Add(this.HorizontalGrid[column, row + 1]);
                    outline.Add(this.VerticalGrid[column, row]);
                    List<BeamItem> inner = new List<BeamItem>();
                    if (span > 0)
                    {
                        inner.Add(this.VerticalGrid[column + 1, row]);
                    }

                    if (span > 1)
                    {
                        inner.Add(this.VerticalGrid[column + 2, row]);
                    }

                    this.faces.Add(new PartGroup(outline, inner));
                }
            }
        }

        // One column wide and 2 + span rows high; single cells were already added above, so
        // heights start at 2. span 0 gives 6 faces and span 1 gives 3.
        for (int span = 0; span < 2; span++)
        {
            for (int column = 0; column < 3; column++)
            {
                // row stops below 2 - span, so the bottom edge index row + 2 + span stays at most
                // 3.
                for (int row = 0; row < 2 - span; row++)
                {
                    List<BeamItem> outline = new List<BeamItem>();
                    outline.Add(this.VerticalGrid[column, row]);
                    outline.Add(this.VerticalGrid[column, row + 1]);
                    if (span > 0)
                    {
                        outline.Add(this.VerticalGrid[column, row + 2]);
                    }

                    outline.Add(this.HorizontalGrid[column, row + 2 + span]);
                    if (span > 0)
                    {
                        outline.Add(this.VerticalGrid[column + 1, row + 2]);
                    }

                    outline.Add(this.VerticalGrid[column + 1, row + 1]);
                    outline.Add(this.VerticalGrid[column + 1, row]);
                    outline.Add(this.HorizontalGrid[column, row]);
                    List<BeamItem> inner = new List<BeamItem>();
                    inner.Add(this.HorizontalGrid[column, row + 1]);
                    if (span > 0)
                    {
                        inner.Add(this.HorizontalGrid[column, row + 2]);
                    }

                    this.faces.Add(new PartGroup(outline, inner));
                }
            }
        }

        // The four 2-by-2 blocks, each with two horizontal and two vertical members crossing
        // inside.
        for (int row = 0; row < 2; row++)
        {
            for (int column = 0; column < 2; column++)
            {
                List<BeamItem> outline = new List<BeamItem>();
                outline.Add(this.HorizontalGrid[column, row]);
                outline.Add(this.HorizontalGrid[column + 1, row]);
                outline.Add(this.VerticalGrid[column + 2, row]);
                outline.Add(this.VerticalGrid[column + 2, row + 1]);
                outline.Add(this.HorizontalGrid[column + 1, row + 2]);
                outline.Add(this.HorizontalGrid[column, row + 2]);
                outline.Add(this.VerticalGrid[column, row + 1]);
                outline.Add(this.VerticalGrid[column, row]);
                List<BeamItem> inner = new List<BeamItem>();
                inner.Add(this.HorizontalGrid[column, row + 1]);
                inner.Add(this.HorizontalGrid[column + 1, row + 1]);
                inner.Add(this.VerticalGrid[column + 1, row]);
                inner.Add(this.VerticalGrid[column + 1, row + 1]);
                this.faces.Add(new PartGroup(outline, inner));
            }
        }

        // Full width and two rows high, starting at row 0 or row 1.
        for (int row = 0; row < 2; row++)
        {
            List<BeamItem> outline = new List<BeamItem>();
            outline.Add(this.HorizontalGrid[0, row]);
            outline.Add(this.HorizontalGrid[1, row]);
            outline.Add(this.HorizontalGrid[2, row]);
            outline.Add(this.VerticalGrid[3, row]);
            outline.Add(this.VerticalGrid[3, row + 1]);
            outline.Add(this.HorizontalGrid[2, row + 2]);
            outline.Add(this.HorizontalGrid[1, row + 2]);
            outline.Add(this.HorizontalGrid[0, row + 2]);
            outline.Add(this.VerticalGrid[0, row + 1]);
            outline.Add(this.VerticalGrid[0, row]);
            List<BeamItem> inner = new List<BeamItem>();
            inner.Add(this.HorizontalGrid[0, row + 1]);
            inner.Add(this.HorizontalGrid[1, row + 1]);
            inner.Add(this.HorizontalGrid[2, row + 1]);
            inner.Add(this.VerticalGrid[1, row]);
            inner.Add(this.VerticalGrid[1, row + 1]);
            inner.Add(this.VerticalGrid[2, row]);
            inner.Add(this.VerticalGrid[2, row + 1]);
            this.faces.Add(new PartGroup(outline, inner));
        }

        // Two columns wide and full height, starting at column 0 or column 1.
        for (int column = 0; column < 2; column++)
        {
            List<BeamItem> outline = new List<BeamItem>();
            outline.Add(this.VerticalGrid[column, 0]);
            outline.Add(this.VerticalGrid[column, 1]);
            outline.Add(this.VerticalGrid[column, 2]);
            outline.Add(this.HorizontalGrid[column, 3]);
            outline.Add(this.HorizontalGrid[column + 1, 3]);
            outline.Add(this.VerticalGrid[column + 2, 2]);
            outline.Add(this.VerticalGrid[column + 2, 1]);
            outline.Add(this.VerticalGrid[column + 2, 0]);
            outline.Add(this.HorizontalGrid[column + 1, 0]);
            outline.Add(this.HorizontalGrid[column, 0]);
            List<BeamItem> inner = new List<BeamItem>();
            inner.Add(this.VerticalGrid[column + 1, 0]);
            inner.Add(this.VerticalGrid[column + 1, 1]);
            inner.Add(this.VerticalGrid[column + 1, 2]);
            inner.Add(this.HorizontalGrid[column, 1]);
            inner.Add(this.HorizontalGrid[column + 1, 1]);
            inner.Add(this.HorizontalGrid[column, 2]);
            inner.Add(this.HorizontalGrid[column + 1, 2]);
            this.faces.Add(new PartGroup(outline, inner));
        }

        // The whole grid: the twelve boundary members form the outline and the twelve interior
        // members are inner, together covering all 24 members.
        List<BeamItem> fullOutline = new List<BeamItem>();
        fullOutline.Add(this.HorizontalGrid[0, 0]);
        fullOutline.Add(this.HorizontalGrid[1, 0]);
        fullOutline.Add(this.HorizontalGrid[2, 0]);
        fullOutline.Add(this.VerticalGrid[3, 0]);
        fullOutline.Add(this.VerticalGrid[3, 1]);
        fullOutline.Add(this.VerticalGrid[3, 2]);
        fullOutline.Add(this.HorizontalGrid[2, 3]);
        fullOutline.Add(this.HorizontalGrid[1, 3]);
        fullOutline.Add(this.HorizontalGrid[0, 3]);
        fullOutline.Add(this.VerticalGrid[0, 2]);
        fullOutline.Add(this.VerticalGrid[0, 1]);
        fullOutline.Add(this.VerticalGrid[0, 0]);
        List<BeamItem> fullInner = new List<BeamItem>();
        fullInner.Add(this.HorizontalGrid[0, 1]);
        fullInner.Add(this.HorizontalGrid[1, 1]);
        fullInner.Add(this.HorizontalGrid[2, 1]);
        fullInner.Add(this.HorizontalGrid[0, 2]);
        fullInner.Add(this.HorizontalGrid[1, 2]);
        fullInner.Add(this.HorizontalGrid[2, 2]);
        fullInner.Add(this.VerticalGrid[1, 0]);
        fullInner.Add(this.VerticalGrid[1, 1]);
        fullInner.Add(this.VerticalGrid[1, 2]);
        fullInner.Add(this.VerticalGrid[2, 0]);
        fullInner.Add(this.VerticalGrid[2, 1]);
        fullInner.Add(this.VerticalGrid[2, 2]);
        this.faces.Add(new PartGroup(fullOutline, fullInner));
    }

    /// <summary>
    /// Ten member label settings and ten plate label settings, stored in the order of their
    /// numbered data fields.
    /// </summary>
    private void LoadComponents(StructuresData data)
    {
        // Member settings also take a per-field rotation and the constant false.
        this.components.Add(new LabelSettings(data.Class1, data.Comment1, data.Material1, data.Name1, data.Prefix1, data.Profile1
            , data.StartNumber1, data.Rotation1, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class2, data.Comment2, data.Material2, data.Name2, data.Prefix2, data.Profile2
            , data.StartNumber2, data.Rotation2, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class3, data.Comment3, data.Material3, data.Name3, data.Prefix3, data.Profile3
            , data.StartNumber3, data.Rotation3, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class4, data.Comment4, data.Material4, data.Name4, data.Prefix4, data.Profile4
            , data.StartNumber4, data.Rotation4, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class5, data.Comment5, data.Material5, data.Name5, data.Prefix5, data.Profile5
            , data.StartNumber5, data.Rotation5, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class6, data.Comment6, data.Material6, data.Name6, data.Prefix6, data.Profile6
            , data.StartNumber6, data.Rotation6, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class7, data.Comment7, data.Material7, data.Name7, data.Prefix7, data.Profile7
            , data.StartNumber7, data.Rotation7, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class8, data.Comment8, data.Material8, data.Name8, data.Prefix8, data.Profile8
            , data.StartNumber8, data.Rotation8, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class9, data.Comment9, data.Material9, data.Name9, data.Prefix9, data.Profile9
            , data.StartNumber9, data.Rotation9, false, this.plugin));
        this.components.Add(new LabelSettings(data.Class10, data.Comment10, data.Material10, data.Name10, data.Prefix10, data.Profile10
            , data.StartNumber10, data.Rotation10, false, this.plugin));
        // Plate settings use the LabelSettings overload without rotation and flag.
        this.plateComponents.Add(new LabelSettings(data.ClassP1, data.CommentP1, data.MaterialP1, data.NameP1, data.PrefixP1, data.ProfileP1
            , data.StartNumberP1, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP2, data.CommentP2, data.MaterialP2, data.NameP2, data.PrefixP2, data.ProfileP2
            , data.StartNumberP2, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP3, data.CommentP3, data.MaterialP3, data.NameP3, data.PrefixP3, data.ProfileP3
            , data.StartNumberP3, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP4, data.CommentP4, data.MaterialP4, data.NameP4, data.PrefixP4, data.ProfileP4
            , data.StartNumberP4, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP5, data.CommentP5, data.MaterialP5, data.NameP5, data.PrefixP5, data.ProfileP5
            , data.StartNumberP5, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP6, data.CommentP6, data.MaterialP6, data.NameP6, data.PrefixP6, data.ProfileP6
            , data.StartNumberP6, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP7, data.CommentP7, data.MaterialP7, data.NameP7, data.PrefixP7, data.ProfileP7
            , data.StartNumberP7, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP8, data.CommentP8, data.MaterialP8, data.NameP8, data.PrefixP8, data.ProfileP8
            , data.StartNumberP8, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP9, data.CommentP9, data.MaterialP9, data.NameP9, data.PrefixP9, data.ProfileP9
            , data.StartNumberP9, this.plugin));
        this.plateComponents.Add(new LabelSettings(data.ClassP10, data.CommentP10, data.MaterialP10, data.NameP10, data.PrefixP10, data.ProfileP10
            , data.StartNumberP10, this.plugin));
    }

    /// <summary>
    /// Builds the 24 BeamItems from data, fills both grids and frameMembers, and then calls
    /// BuildFaces, which needs both grids complete.
    /// </summary>
    private void LoadMembers(StructuresData data)
    {
        // One flag per member number, at index number - 1.
        List<string> activeBlocks = new List<string>(data.ActiveBlocks.Split(';'));
        // A single entry, as produced by an empty string, is discarded, so every member then reads
        // the padding value.
        if (activeBlocks.Count == 1)
        {
            activeBlocks.Clear();
        }

        // Padding with StringTable.bsu(7238) up to 24 keeps every index in range; entries beyond
        // 24 are never read.
        while (activeBlocks.Count < 24)
        {
            activeBlocks.Add(StringTable.bsu(7238));
        }

        // Four flags for reinforcing members; any other count resets all four to
        // StringTable.bsu(7238).
        List<string> fourSegmentActive = new List<string>(data.FourSegmentActive.Split(';'));
        if (fourSegmentActive.Count != 4)
        {
            fourSegmentActive.Clear();
            fourSegmentActive.Add(StringTable.bsu(7238));
            fourSegmentActive.Add(StringTable.bsu(7238));
            fourSegmentActive.Add(StringTable.bsu(7238));
            fourSegmentActive.Add(StringTable.bsu(7238));
        }

        // Horizontal members 1 to 12, line i and column j, are added to frameMembers at once, so
        // their list index is member number - 1.
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                int memberNumber = j + i * 3 + 1;
                // The same comparison with StringTable.bsu(7232) that the size flags use.
                bool isActive = activeBlocks[memberNumber - 1] == StringTable.bsu(7232);
                int profileIndex = 0;
                bool hasReinforcingMember = false;
                SegmentKind reinforcingMemberOrientation = SegmentKind.COLUMN;
                // Reinforcing flags: members 4, 5 and 14 read entry 2 with FourSegments3; members
                // 6 and 15 read entry 3 with FourSegments4; members 7, 8, 18 and 22 read entry 0
                // with FourSegments1; members 9, 19 and 23 read entry 1 with FourSegments2. Every
                // other member has none.
                if (memberNumber == 1)
                {
                    profileIndex = data.Member1Profile;
                }
                else if (memberNumber == 2)
                {
                    profileIndex = data.Member2Profile;
                }
                else if (memberNumber == 3)
                {
                    profileIndex = data.Member3Profile;
                }
                else if (memberNumber == 4)
                {
                    profileIndex = data.Member4Profile;
                    hasReinforcingMember = (fourSegmentActive[2] == StringTable.bsu(7232));
                    if (data.FourSegments3 == 1)
                    {
                        reinforcingMemberOrientation = SegmentKind.ROW;
                    }
                }
                else if (memberNumber == 5)
                {
                    profileIndex = data.Member5Profile;
                    hasReinforcingMember = (fourSegmentActive[2] == StringTable.bsu(7232));
                    if (data.FourSegments3 == 1)
                    {
                        reinforcingMemberOrientation = SegmentKind.ROW;
                    }
                }
                else if (memberNumber == 6)
                {
                    profileIndex = data.Member6Profile;
                    hasReinforcingMember = (fourSegmentActive[3] == StringTable.bsu(7232));
                    if (data.FourSegments4 == 1)
                    {
                        reinforcingMemberOrientation = SegmentKind.ROW;
                    }
                }
                else if (memberNumber == 7)
                {
                    profileIndex = data.Member7Profile;
                    hasReinforcingMember = (fourSegmentActive[0] == StringTable.bsu(7232));
                    if (data.FourSegments1 == 1)
                    {
                        reinforcingMemberOrientation = SegmentKind.ROW;
                    }
                }
                else if (memberNumber == 8)
                {
                    profileIndex = data.Member8Profile;
                    hasReinforcingMember = (fourSegmentActive[0] == StringTable.bsu(7232));
                    if (data.FourSegments1 == 1)
                    {
                        reinforcingMemberOrientation = SegmentKind.ROW;
                    }
                }
                else if (memberNumber == 9)
                {
                    profileIndex = data.Member9Profile;
                    hasReinforcingMember = (fourSegmentActive[1] == StringTable.bsu(7232));
                    if (data.FourSegments2 == 1)
                    {
                        reinforcingMemberOrientation = SegmentKind.ROW;
                    }
                }
                else if (memberNumber == 10)
                {
                    profileIndex = data.Member10Profile;
                }
                else if (memberNumber == 11)
                {
                    profileIndex = data.Member11Profile;
                }
                else if (memberNumber == 12)
                {
                    profileIndex = data.Member12Profile;
                }

                // Example: j 1 and i 2 give member 8, stored at horizontalGrid[1, 2] and
                // frameMembers[7].
                this.HorizontalGrid[j, i] = new BeamItem(isActive, profileIndex, hasReinforcingMember
                    , reinforcingMemberOrientation, this.plugin);
                this.frameMembers.Add(this.HorizontalGrid[j, i]);
            }
        }

        // Vertical members 13 to 24, row k and line l, numbered row by row.
        for (int k = 0; k < 3; k++)
        {
            for (int l = 0; l < 4; l++)
            {
                int memberNumber2 = l + k * 4 + 13;
                bool isActive2 = activeBlocks[memberNumber2 - 1] == StringTable.bsu(7232);
                int profileIndex2 = 0;
                bool hasReinforcingMember2 = false;
                SegmentKind reinforcingMemberOrientation2 = SegmentKind.COLUMN;
                if (memberNumber2 == 13)
                {
                    profileIndex2 = data.Member13Profile;
                }
                else if (memberNumber2 == 14)
                {
                    profileIndex2 = data.Member14Profile;
                    hasReinforcingMember2 = (fourSegmentActive[2] == StringTable.bsu(7232));
                    if (data.FourSegments3 == 1)
                    {
                        reinforcingMemberOrientation2 = SegmentKind.ROW;
                    }
                }
                else if (memberNumber2 == 15)
                {
                    profileIndex2 = data.Member15Profile;
                    hasReinforcingMember2 = (fourSegmentActive[3] == StringTable.bsu(7232));
                    if (data.FourSegments4 == 1)
                    {
                        reinforcingMemberOrientation2 = SegmentKind.ROW;
                    }
                }
                else if (memberNumber2 == 16)
                {
                    profileIndex2 = data.Member16Profile;
                }
                else if (memberNumber2 == 17)
                {
                    profileIndex2 = data.Member17Profile;
                }
                else if (memberNumber2 == 18)
                {
                    profileIndex2 = data.Member18Profile;
                    hasReinforcingMember2 = (fourSegmentActive[0] == StringTable.bsu(7232));
                    if (data.FourSegments1 == 1)
                    {
                        reinforcingMemberOrientation2 = SegmentKind.ROW;
                    }
                }
                else if (memberNumber2 == 19)
                {
                    profileIndex2 = data.Member19Profile;
                    hasReinforcingMember2 = (fourSegmentActive[1] == StringTable.bsu(7232));
                    if (data.FourSegments2 == 1)
                    {
                        reinforcingMemberOrientation2 = SegmentKind.ROW;
                    }
                }
                else if (memberNumber2 == 20)
                {
                    profileIndex2 = data.Member20Profile;
                }
                else if (memberNumber2 == 21)
                {
                    profileIndex2 = data.Member21Profile;
                }
                else if (memberNumber2 == 22)
                {
                    profileIndex2 = data.Member22Profile;
                    hasReinforcingMember2 = (fourSegmentActive[0] == StringTable.bsu(7232));
                    if (data.FourSegments1 == 1)
                    {
                        reinforcingMemberOrientation2 = SegmentKind.ROW;
                    }
                }
                else if (memberNumber2 == 23)
                {
                    profileIndex2 = data.Member23Profile;
                    hasReinforcingMember2 = (fourSegmentActive[1] == StringTable.bsu(7232));
                    if (data.FourSegments2 == 1)
                    {
                        reinforcingMemberOrientation2 = SegmentKind.ROW;
                    }
                }
                else if (memberNumber2 == 24)
                {
                    profileIndex2 = data.Member24Profile;
                }

                // Not added to frameMembers here; the loop below adds them line by line instead.
                this.VerticalGrid[l, k] = new BeamItem(isActive2, profileIndex2, hasReinforcingMember2
                    , reinforcingMemberOrientation2, this.plugin);
            }
        }

        // Adds verticalGrid line by line, so frameMembers[12 + 3*m + n] is verticalGrid[m, n],
        // whose member number is m + 4*n + 13. Example: frameMembers[13] is verticalGrid[0, 1],
        // member 17, so list order differs from member-number order for verticals.
        for (int m = 0; m < 4; m++)
        {
            for (int n = 0; n < 3; n++)
            {
                this.frameMembers.Add(this.VerticalGrid[m, n]);
            }
        }

        // Faces read both grids, so this must follow the two filling loops.
        this.BuildFaces();
    }
}
