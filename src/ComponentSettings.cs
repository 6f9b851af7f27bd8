/*
 * Turns raw integer dialog codes into validated component settings through a chain of choices. The
 * position decides which reference input is read, the reference decides which of three alignment
 * inputs is read, and the alignment decides which offset input is read. Every code that equals the
 * plugin default or falls outside its range becomes 0. The getters map stored codes back to enum
 * members, and the label is built from the slide fields of the structures data.
 */
using Tekla.Structures.Plugins;

internal class ComponentSettings
	{
	// Fields
	private int positionKind;
	private int referenceKind;
	private int direction;
	private int offsetKind;
	private int alignmentKind;
	private int labelIndex;
	private LabelSettings label;

	// Constructors
	public ComponentSettings(int direction, int position, int reference, int alternativeReference, int alignment, int secondAlignment, int thirdAlignment, int offset, int alternativeOffset, int labelIndex, CS_Generate_window_frame_Net_m054.StructuresData data, PluginBase plugin)
		{
		this.direction	= direction;
		// Only 0 and 1 are kept; a default value or a code such as 5 becomes 0.
		if (plugin.IsDefaultValue(this.direction) || (this.direction < 0) || (this.direction > 1))
			this.direction	= 0;
		this.positionKind	= position;
		if (plugin.IsDefaultValue(this.positionKind) || (positionKind < 0) || (positionKind > 2))
			this.positionKind	= 0;
		int num=0;
		// Positions 0 and 1 share reference, and only position 2 reads alternativeReference; for
		// example, position 2 with alternativeReference 3 gives referenceKind 3.
		if ((positionKind==0) || (positionKind==1))
			num	= reference;
		else
			num	= alternativeReference;
		if (plugin.IsDefaultValue(num) || (num < 0) || (num > 3))
			num	= 0;
		this.referenceKind	= num;
		// Reference 0 reads alignment, 1 reads secondAlignment, and 2 or 3 read thirdAlignment.
		if (this.referenceKind == 0)
			num		= alignment;
		else
			{
			if (this.referenceKind == 1)
				num	= secondAlignment;
			else
				num	= thirdAlignment;
			}
		if (plugin.IsDefaultValue(num) || (num < 0) || (num > 4))
			num	= 0;
		this.alignmentKind	= num;
		// Only alignment 0 uses offset; alignments 1 to 4 all use alternativeOffset.
		if (alignmentKind == 0)
			num		= offset;
		else
			num		= alternativeOffset;
		if (plugin.IsDefaultValue(num) || (num < 0) || (num > 4))
			num	= 0;
		this.offsetKind	= num;
		num			= labelIndex;
		if (plugin.IsDefaultValue(num) || (num < 0) || (num > 9))
			num		= 0;
		this.LabelIndex	= num;
		// Passes rotation 0, which leaves the label at FRONT, and alternative true, which picks
		// the alternative default strings for empty values.
		this.Label	= new LabelSettings(data.ClassSlide, data.CommentSlide, data.MaterialSlide, data.NameSlide, data.PrefixSlide, data.ProfileSlide, data.StartNumberSlide, 0, true, plugin);
		}
	
	// Enums
	public enum PositionMode : int
		{
		line1=0,
		line2=1,
		line3=2
		}
	public enum ReferenceMode : int
		{
		unknown=0,
		line1=1,
		line2=2,
		line3=3
		}
	public enum OffsetMode : int
		{
		optype0=0,
		optype1=1,
		optype2=2,
		optype3=3,
		optype4=4
		}
	public enum AlignmentMode : int
		{
		optype0=0,
		optype1=1,
		optype2=2,
		optype3=3,
		optype4=4
		}
	
	// Properties
	public PositionMode PositionKind
		{
		get
			{
			// The stored code maps to the matching enum member, and any unmatched code returns
			// line1.
			if (this.positionKind == 1)
				return PositionMode.line2;
			if (this.positionKind == 2)
				return PositionMode.line3;
			return PositionMode.line1;
			}
		}
	public ReferenceMode ReferenceKind
		{
		get
			{
			if (this.referenceKind == 1)
				return ReferenceMode.line1;
			if (this.referenceKind == 2)
				return ReferenceMode.line2;
			if (this.referenceKind == 3)
				return ReferenceMode.line3;
			return ReferenceMode.unknown;
			}
		}
	public int LabelIndex
		{
		get
			{
			return this.labelIndex;
			}
		private set
			{
			labelIndex	= value;
			}
		}
	public string Direction
		{
		get
			{
			string text;
			// Any code other than 1 gives the first string, though the constructor already limits
			// direction to 0 or 1.
			if (this.direction != 1)
				text = StringTable.bsu(20576);
			else
				text = StringTable.bsu(20605);
			return text;
			}
		}
	public LabelSettings Label
		{
		get
			{
			return this.label;
			}
		private set
			{
			label	= value;
			}
		}
	public OffsetMode OffsetKind
		{
		get
			{
			if (this.offsetKind == 1)
				return OffsetMode.optype1;
			if (this.offsetKind == 2)
				return OffsetMode.optype2;
			if (this.offsetKind == 3)
				return OffsetMode.optype3;
			if (this.offsetKind == 4)
				return OffsetMode.optype4;
			return OffsetMode.optype0;
			}
		}
	public AlignmentMode AlignmentKind
		{
		get
			{
			if (this.alignmentKind == 1)
				return AlignmentMode.optype1;
			if (this.alignmentKind == 2)
				return AlignmentMode.optype2;
			if (this.alignmentKind == 3)
				return AlignmentMode.optype3;
			if (this.alignmentKind == 4)
				return AlignmentMode.optype4;
			return AlignmentMode.optype0;
			}
		}
	}
