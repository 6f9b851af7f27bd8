/*
 * Holds a window-frame plugin's dialog values as plain public fields, each bound by a
 * StructuresField attribute to the dialog attribute named in its string. The class has no methods,
 * constructor or checks, so it only carries data from the binding to whatever code reads the
 * fields. The fields form repeating families: frame-wide sizes, offsets and switches; ten numbered
 * sets of part properties; ten P-suffixed sets; nine P-prefixed sets of hinge, slide and side
 * codes; and twenty-four Member profile codes. Only their names tie the members of a numbered set
 * together, so code that reads a set must keep its indexes in step with these names.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Catalogs;				// Profile catalog
using Tekla.Structures.Model.UI;                // ModelObjectSelector
using Tekla.Structures.Plugins;                 // PluginFormAttribute
using TeklaHelper= Tekla.Structures.Dialog;     // Tekla dialog hellper functions.
namespace CS_Generate_window_frame_Net_m054
{
/// <summary>
/// Every member is a public instance field with no initializer. Until something fills a new
/// instance, strings are null and numbers are 0.
/// </summary>
public class StructuresData
{
    /// <summary>
    /// ActiveBlocks, FourSegmentActive and SizeEnabled are strings rather than booleans, so code
    /// that tests them has to compare text. On an instance that was never filled they are null.
    /// </summary>
    [StructuresField("ActiveBlocks")]
    public String ActiveBlocks;

    /// <summary>
    /// The Ass-prefixed fields form one group of description, name text and type, position pair,
    /// prefix and start number. No field outside this group refers to them.
    /// </summary>
    [StructuresField("AssDescription")]
    public String AssDescription;

    [StructuresField("AssNameText")]
    public String AssNameText;

    /// <summary>
    /// AssNameType is a bare int code. Which values mean something is decided by the code that
    /// reads it, not here.
    /// </summary>
    [StructuresField("AssNameType")]
    public int AssNameType;

    [StructuresField("AssPosition1")]
    public int AssPosition1;

    /// <summary>
    /// AssPosition1 is an int while AssPosition2 is a double, so the pair cannot be read into one
    /// shared type without a conversion.
    /// </summary>
    [StructuresField("AssPosition2")]
    public double AssPosition2;

    [StructuresField("AssPrefix")]
    public String AssPrefix;

    [StructuresField("AssStartNumber")]
    public int AssStartNumber;

    /// <summary>
    /// The Col widths are doubles, so fractional dimensions survive the binding. Nothing here
    /// relates the total to the partial widths: ColOneWidth 900 with ColAllWidth 600 is stored
    /// exactly as given.
    /// </summary>
    [StructuresField("ColAllWidth")]
    public double ColAllWidth;

    [StructuresField("ColOneTwoWidth")]
    public double ColOneTwoWidth;

    [StructuresField("ColOneWidth")]
    public double ColOneWidth;

    /// <summary>
    /// FourSegments1 to FourSegments4 are four separate ints beside the FourSegmentActive string.
    /// Nothing here links them, so the switch neither clears nor limits the four values.
    /// </summary>
    [StructuresField("FourSegmentActive")]
    public String FourSegmentActive;

    [StructuresField("FourSegments1")]
    public int FourSegments1;

    [StructuresField("FourSegments2")]
    public int FourSegments2;

    [StructuresField("FourSegments3")]
    public int FourSegments3;

    [StructuresField("FourSegments4")]
    public int FourSegments4;

    /// <summary>
    /// InputType is an int code with no range rule here. Any value, including 0 on an unfilled
    /// instance, reaches the reading code unchanged.
    /// </summary>
    [StructuresField("InputType")]
    public int InputType;

    /// <summary>
    /// The twenty-four Member profile fields are ints declared in text order, with Member10 before
    /// Member1. The order does not affect binding, because each field is matched by the name in its
    /// attribute, not by its position in the class.
    /// </summary>
    [StructuresField("Member10Profile")]
    public int Member10Profile;

    [StructuresField("Member11Profile")]
    public int Member11Profile;

    [StructuresField("Member12Profile")]
    public int Member12Profile;

    [StructuresField("Member13Profile")]
    public int Member13Profile;

    [StructuresField("Member14Profile")]
    public int Member14Profile;

    [StructuresField("Member15Profile")]
    public int Member15Profile;

    [StructuresField("Member16Profile")]
    public int Member16Profile;

    [StructuresField("Member17Profile")]
    public int Member17Profile;

    [StructuresField("Member18Profile")]
    public int Member18Profile;

    [StructuresField("Member19Profile")]
    public int Member19Profile;

    /// <summary>
    /// Member1Profile sits between Member19Profile and Member20Profile for the same reason. Code
    /// that maps a member number to its field must go by name, since counting through the
    /// declaration order would pick the wrong field.
    /// </summary>
    [StructuresField("Member1Profile")]
    public int Member1Profile;

    [StructuresField("Member20Profile")]
    public int Member20Profile;

    [StructuresField("Member21Profile")]
    public int Member21Profile;

    [StructuresField("Member22Profile")]
    public int Member22Profile;

    [StructuresField("Member23Profile")]
    public int Member23Profile;

    [StructuresField("Member24Profile")]
    public int Member24Profile;

    [StructuresField("Member2Profile")]
    public int Member2Profile;

    [StructuresField("Member3Profile")]
    public int Member3Profile;

    [StructuresField("Member4Profile")]
    public int Member4Profile;

    [StructuresField("Member5Profile")]
    public int Member5Profile;

    [StructuresField("Member6Profile")]
    public int Member6Profile;

    [StructuresField("Member7Profile")]
    public int Member7Profile;

    [StructuresField("Member8Profile")]
    public int Member8Profile;

    [StructuresField("Member9Profile")]
    public int Member9Profile;

    /// <summary>
    /// The four offsets are doubles with no sign or range rule, so a negative or zero offset is
    /// passed on unchanged.
    /// </summary>
    [StructuresField("OffsetBottom")]
    public double OffsetBottom;

    [StructuresField("OffsetLeft")]
    public double OffsetLeft;

    [StructuresField("OffsetRight")]
    public double OffsetRight;

    [StructuresField("OffsetTop")]
    public double OffsetTop;

    /// <summary>
    /// The Row heights mirror the Col widths: they are doubles with no check that the parts fit
    /// inside the total. For example, RowAllHeight 1200 with RowOneHeight 1500 is stored as given.
    /// </summary>
    [StructuresField("RowAllHeight")]
    public double RowAllHeight;

    [StructuresField("RowOneHeight")]
    public double RowOneHeight;

    [StructuresField("RowOneTwoHeight")]
    public double RowOneTwoHeight;
    
    [StructuresField("SizeEnabled")]
    public String SizeEnabled;

    /// <summary>
    /// The first numbered families run from 1 to 10 for Class, Comment, Material, Name, Prefix,
    /// Profile, Rotation and StartNumber. Index n of one family matches index n of the others only
    /// by name, so adding an eleventh set means adding one field to each of these eight families.
    /// </summary>
    [StructuresField("Class1")]
    public int Class1;

    /// <summary>
    /// Class10 is declared right after Class1. Every family in this block repeats the 1, 10, 2 to 9
    /// layout, so code that walks them should build field names from the index rather than rely on
    /// order.
    /// </summary>
    [StructuresField("Class10")]
    public int Class10;

    [StructuresField("Class2")]
    public int Class2;

    [StructuresField("Class3")]
    public int Class3;

    [StructuresField("Class4")]
    public int Class4;

    [StructuresField("Class5")]
    public int Class5;

    [StructuresField("Class6")]
    public int Class6;

    [StructuresField("Class7")]
    public int Class7;

    [StructuresField("Class8")]
    public int Class8;

    [StructuresField("Class9")]
    public int Class9;

    /// <summary>
    /// The Comment fields are free-text strings and are null on an unfilled instance.
    /// </summary>
    [StructuresField("Comment1")]
    public String Comment1;

    [StructuresField("Comment10")]
    public String Comment10;

    [StructuresField("Comment2")]
    public String Comment2;

    [StructuresField("Comment3")]
    public String Comment3;

    [StructuresField("Comment4")]
    public String Comment4;

    [StructuresField("Comment5")]
    public String Comment5;

    [StructuresField("Comment6")]
    public String Comment6;

    [StructuresField("Comment7")]
    public String Comment7;

    [StructuresField("Comment8")]
    public String Comment8;

    [StructuresField("Comment9")]
    public String Comment9;

    [StructuresField("Material1")]
    public String Material1;

    [StructuresField("Material10")]
    public String Material10;

    [StructuresField("Material2")]
    public String Material2;

    [StructuresField("Material3")]
    public String Material3;

    [StructuresField("Material4")]
    public String Material4;

    [StructuresField("Material5")]
    public String Material5;

    [StructuresField("Material6")]
    public String Material6;

    [StructuresField("Material7")]
    public String Material7;

    [StructuresField("Material8")]
    public String Material8;

    [StructuresField("Material9")]
    public String Material9;

    /// <summary>
    /// The Name fields are strings in the same 1, 10, 2 to 9 layout. A name at index n goes with
    /// the profile, material and class at the same index.
    /// </summary>
    [StructuresField("Name1")]
    public String Name1;

    [StructuresField("Name10")]
    public String Name10;

    [StructuresField("Name2")]
    public String Name2;

    [StructuresField("Name3")]
    public String Name3;

    [StructuresField("Name4")]
    public String Name4;

    [StructuresField("Name5")]
    public String Name5;

    [StructuresField("Name6")]
    public String Name6;

    [StructuresField("Name7")]
    public String Name7;

    [StructuresField("Name8")]
    public String Name8;

    [StructuresField("Name9")]
    public String Name9;

    [StructuresField("Prefix1")]
    public String Prefix1;

    [StructuresField("Prefix10")]
    public String Prefix10;

    [StructuresField("Prefix2")]
    public String Prefix2;

    [StructuresField("Prefix3")]
    public String Prefix3;

    [StructuresField("Prefix4")]
    public String Prefix4;

    [StructuresField("Prefix5")]
    public String Prefix5;

    [StructuresField("Prefix6")]
    public String Prefix6;

    [StructuresField("Prefix7")]
    public String Prefix7;

    [StructuresField("Prefix8")]
    public String Prefix8;

    [StructuresField("Prefix9")]
    public String Prefix9;

    /// <summary>
    /// Profile1 to Profile10 are strings, whereas ProfileP1 to ProfileP10 further down are doubles.
    /// Values cannot be copied between the two families without a conversion.
    /// </summary>
    [StructuresField("Profile1")]
    public String Profile1;

    [StructuresField("Profile10")]
    public String Profile10;

    [StructuresField("Profile2")]
    public String Profile2;

    [StructuresField("Profile3")]
    public String Profile3;

    [StructuresField("Profile4")]
    public String Profile4;

    [StructuresField("Profile5")]
    public String Profile5;

    [StructuresField("Profile6")]
    public String Profile6;

    [StructuresField("Profile7")]
    public String Profile7;

    [StructuresField("Profile8")]
    public String Profile8;

    [StructuresField("Profile9")]
    public String Profile9;

    /// <summary>
    /// The Rotation values are ints, so only whole-number codes pass through these fields.
    /// </summary>
    [StructuresField("Rotation1")]
    public int Rotation1;

    [StructuresField("Rotation10")]
    public int Rotation10;

    [StructuresField("Rotation2")]
    public int Rotation2;

    [StructuresField("Rotation3")]
    public int Rotation3;

    [StructuresField("Rotation4")]
    public int Rotation4;

    [StructuresField("Rotation5")]
    public int Rotation5;

    [StructuresField("Rotation6")]
    public int Rotation6;

    [StructuresField("Rotation7")]
    public int Rotation7;

    [StructuresField("Rotation8")]
    public int Rotation8;

    [StructuresField("Rotation9")]
    public int Rotation9;

    /// <summary>
    /// The StartNumber fields are ints with no check that they are positive; a value of 0 or below
    /// is stored as is.
    /// </summary>
    [StructuresField("StartNumber1")]
    public int StartNumber1;
    
    [StructuresField("StartNumber10")]
    public int StartNumber10;

    [StructuresField("StartNumber2")]
    public int StartNumber2;

    [StructuresField("StartNumber3")]
    public int StartNumber3;

    [StructuresField("StartNumber4")]
    public int StartNumber4;

    [StructuresField("StartNumber5")]
    public int StartNumber5;

    [StructuresField("StartNumber6")]
    public int StartNumber6;

    [StructuresField("StartNumber7")]
    public int StartNumber7;

   [StructuresField("StartNumber8")]
    public int StartNumber8;

    [StructuresField("StartNumber9")]
    public int StartNumber9;

    /// <summary>
    /// The Slide-suffixed fields form one more property set, with class, comment, material, name,
    /// prefix, profile and start number, plus CreateSide and IncludeSide. Unlike the numbered sets,
    /// it has no rotation field.
    /// </summary>
    [StructuresField("ClassSlide")]
    public int ClassSlide;

    [StructuresField("CommentSlide")]
    public string CommentSlide;

    /// <summary>
    /// CreateSide and IncludeSide are int codes with no range rule here. Their meaning is set by
    /// the reading code.
    /// </summary>
    [StructuresField("CreateSide")]
    public int CreateSide;

    /// <summary>
    /// The field is named IncludeSide but is bound through the attribute string InludeSide. Binding
    /// uses the string, so that exact text must match the dialog attribute, while the C# field name
    /// can change freely.
    /// </summary>
    [StructuresField("InludeSide")]
    public int IncludeSide;

    [StructuresField("MaterialSlide")]
    public string MaterialSlide;

    [StructuresField("NameSlide")]
    public string NameSlide;

    [StructuresField("PrefixSlide")]
    public string PrefixSlide;

    [StructuresField("ProfileSlide")]
    public string ProfileSlide;

    [StructuresField("StartNumberSlide")]
    public int StartNumberSlide;

    /// <summary>
    /// Each of P1 to P9 has the same ten ints: entity type, two horizontal hinges, side, two
    /// slides, three vertical hinges, and the ProfileType field with the same digit. These sets end
    /// at P9, while the P-suffixed families below go to P10, so there is no P10EntityType or
    /// ProfileType10 for code that loops to ten.
    /// </summary>
    [StructuresField("P1EntityType")]
    public int P1EntityType;

    [StructuresField("P1HorizontalHinge1")]
    public int P1HorizontalHinge1;

    [StructuresField("P1HorizontalHinge2")]
    public int P1HorizontalHinge2;

    [StructuresField("P1Side")]
    public int P1Side;

    [StructuresField("P1Slide1")]
    public int P1Slide1;

    [StructuresField("P1Slide2")]
    public int P1Slide2;
    
    [StructuresField("P1VerticalHinge1")]
    public int P1VerticalHinge1;

    [StructuresField("P1VerticalHinge2")]
    public int P1VerticalHinge2;

    [StructuresField("P1VerticalHinge3")]
    public int P1VerticalHinge3;

    /// <summary>
    /// ProfileType1 closes the P1 set even though its digit sits at the end of the name.
    /// ProfileType2 to ProfileType9 close their own sets in the same way.
    /// </summary>
    [StructuresField("ProfileType1")]
    public int ProfileType1;

    [StructuresField("P2EntityType")]
    public int P2EntityType;

    [StructuresField("P2HorizontalHinge1")]
    public int P2HorizontalHinge1;

    [StructuresField("P2HorizontalHinge2")]
    public int P2HorizontalHinge2;

    [StructuresField("P2Side")]
    public int P2Side;

    [StructuresField("P2Slide1")]
    public int P2Slide1;

    [StructuresField("P2Slide2")]
    public int P2Slide2;

    [StructuresField("P2VerticalHinge1")]
    public int P2VerticalHinge1;

    [StructuresField("P2VerticalHinge2")]
    public int P2VerticalHinge2;

    [StructuresField("P2VerticalHinge3")]
    public int P2VerticalHinge3;

    [StructuresField("ProfileType2")]
    public int ProfileType2;

    [StructuresField("P3EntityType")]
    public int P3EntityType;

    [StructuresField("P3HorizontalHinge1")]
    public int P3HorizontalHinge1;

    [StructuresField("P3HorizontalHinge2")]
    public int P3HorizontalHinge2;

    [StructuresField("P3Side")]
    public int P3Side;

    [StructuresField("P3Slide1")]
    public int P3Slide1;

    [StructuresField("P3Slide2")]
    public int P3Slide2;

    [StructuresField("P3VerticalHinge1")]
    public int P3VerticalHinge1;

    [StructuresField("P3VerticalHinge2")]
    public int P3VerticalHinge2;

    [StructuresField("P3VerticalHinge3")]
    public int P3VerticalHinge3;

    [StructuresField("ProfileType3")]
    public int ProfileType3;

    /// <summary>
    /// P4 repeats the P1 layout field for field. Keeping the ten fields in the same order in every
    /// set makes a missing or misnamed one easy to spot.
    /// </summary>
    [StructuresField("P4EntityType")]
    public int P4EntityType;

    [StructuresField("P4HorizontalHinge1")]
    public int P4HorizontalHinge1;

    [StructuresField("P4HorizontalHinge2")]
    public int P4HorizontalHinge2;

    [StructuresField("P4Side")]
    public int P4Side;

    [StructuresField("P4Slide1")]
    public int P4Slide1;

    [StructuresField("P4Slide2")]
    public int P4Slide2;

    [StructuresField("P4VerticalHinge1")]
    public int P4VerticalHinge1;

    [StructuresField("P4VerticalHinge2")]
    public int P4VerticalHinge2;

    [StructuresField("P4VerticalHinge3")]
    public int P4VerticalHinge3;

    [StructuresField("ProfileType4")]
    public int ProfileType4;

    [StructuresField("P5EntityType")]
    public int P5EntityType;

    [StructuresField("P5HorizontalHinge1")]
    public int P5HorizontalHinge1;

    [StructuresField("P5HorizontalHinge2")]
    public int P5HorizontalHinge2;

    [StructuresField("P5Side")]
    public int P5Side;

    [StructuresField("P5Slide1")]
    public int P5Slide1;

    [StructuresField("P5Slide2")]
    public int P5Slide2;

    [StructuresField("P5VerticalHinge1")]
    public int P5VerticalHinge1;

    [StructuresField("P5VerticalHinge2")]
    public int P5VerticalHinge2;

    [StructuresField("P5VerticalHinge3")]
    public int P5VerticalHinge3;

    [StructuresField("ProfileType5")]
    public int ProfileType5;

    [StructuresField("P6EntityType")]
    public int P6EntityType;

    [StructuresField("P6HorizontalHinge1")]
    public int P6HorizontalHinge1;

    [StructuresField("P6HorizontalHinge2")]
    public int P6HorizontalHinge2;

    [StructuresField("P6Side")]
    public int P6Side;

    [StructuresField("P6Slide1")]
    public int P6Slide1;

    [StructuresField("P6Slide2")]
    public int P6Slide2;

    [StructuresField("P6VerticalHinge1")]
    public int P6VerticalHinge1;

    [StructuresField("P6VerticalHinge2")]
    public int P6VerticalHinge2;

    [StructuresField("P6VerticalHinge3")]
    public int P6VerticalHinge3;

    [StructuresField("ProfileType6")]
    public int ProfileType6;

    [StructuresField("P7EntityType")]
    public int P7EntityType;

    [StructuresField("P7HorizontalHinge1")]
    public int P7HorizontalHinge1;

    [StructuresField("P7HorizontalHinge2")]
    public int P7HorizontalHinge2;

    [StructuresField("P7Side")]
    public int P7Side;

    [StructuresField("P7Slide1")]
    public int P7Slide1;

    [StructuresField("P7Slide2")]
    public int P7Slide2;

    [StructuresField("P7VerticalHinge1")]
    public int P7VerticalHinge1;

    [StructuresField("P7VerticalHinge2")]
    public int P7VerticalHinge2;

    [StructuresField("P7VerticalHinge3")]
    public int P7VerticalHinge3;

    [StructuresField("ProfileType7")]
    public int ProfileType7;

    [StructuresField("P8EntityType")]
    public int P8EntityType;

    [StructuresField("P8HorizontalHinge1")]
    public int P8HorizontalHinge1;

    [StructuresField("P8HorizontalHinge2")]
    public int P8HorizontalHinge2;

    [StructuresField("P8Side")]
    public int P8Side;

    [StructuresField("P8Slide1")]
    public int P8Slide1;

    [StructuresField("P8Slide2")]
    public int P8Slide2;

    [StructuresField("P8VerticalHinge1")]
    public int P8VerticalHinge1;

    [StructuresField("P8VerticalHinge2")]
    public int P8VerticalHinge2;

    [StructuresField("P8VerticalHinge3")]
    public int P8VerticalHinge3;

    [StructuresField("ProfileType8")]
    public int ProfileType8;

    [StructuresField("P9EntityType")]
    public int P9EntityType;

    [StructuresField("P9HorizontalHinge1")]
    public int P9HorizontalHinge1;

    [StructuresField("P9HorizontalHinge2")]
    public int P9HorizontalHinge2;

    [StructuresField("P9Side")]
    public int P9Side;

    [StructuresField("P9Slide1")]
    public int P9Slide1;

    [StructuresField("P9Slide2")]
    public int P9Slide2;

    [StructuresField("P9VerticalHinge1")]
    public int P9VerticalHinge1;

    [StructuresField("P9VerticalHinge2")]
    public int P9VerticalHinge2;

    [StructuresField("P9VerticalHinge3")]
    public int P9VerticalHinge3;

    [StructuresField("ProfileType9")]
    public int ProfileType9;

    /// <summary>
    /// The P-suffixed families ClassP, CommentP, MaterialP, NameP, PrefixP, ProfileP and
    /// StartNumberP run from P1 to P10. They follow the plain numbered families, again in 1, 10, 2
    /// to 9 text order.
    /// </summary>
    [StructuresField("ClassP1")]
    public int ClassP1;

    [StructuresField("ClassP10")]
    public int ClassP10;

    [StructuresField("ClassP2")]
    public int ClassP2;

    [StructuresField("ClassP3")]
    public int ClassP3;

    [StructuresField("ClassP4")]
    public int ClassP4;

    [StructuresField("ClassP5")]
    public int ClassP5;

    [StructuresField("ClassP6")]
    public int ClassP6;

    [StructuresField("ClassP7")]
    public int ClassP7;

    [StructuresField("ClassP8")]
    public int ClassP8;

    [StructuresField("ClassP9")]
    public int ClassP9;

    [StructuresField("CommentP1")]
    public string CommentP1;

    [StructuresField("CommentP10")]
    public string CommentP10;

    [StructuresField("CommentP2")]
    public string CommentP2;

    [StructuresField("CommentP3")]
    public string CommentP3;

    [StructuresField("CommentP4")]
    public string CommentP4;

    [StructuresField("CommentP5")]
    public string CommentP5;

    [StructuresField("CommentP6")]
    public string CommentP6;

    [StructuresField("CommentP7")]
    public string CommentP7;

    [StructuresField("CommentP8")]
    public string CommentP8;

    [StructuresField("CommentP9")]
    public string CommentP9;

    /// <summary>
    /// The MaterialP fields are strings, like Material1 to Material10, so text can be copied
    /// between the two families directly.
    /// </summary>
    [StructuresField("MaterialP1")]
    public string MaterialP1;

    [StructuresField("MaterialP10")]
    public string MaterialP10;

    [StructuresField("MaterialP2")]
    public string MaterialP2;

    [StructuresField("MaterialP3")]
    public string MaterialP3;

    [StructuresField("MaterialP4")]
    public string MaterialP4;

    [StructuresField("MaterialP5")]
    public string MaterialP5;

    [StructuresField("MaterialP6")]
    public string MaterialP6;

    [StructuresField("MaterialP7")]
    public string MaterialP7;

    [StructuresField("MaterialP8")]
    public string MaterialP8;

    [StructuresField("MaterialP9")]
    public string MaterialP9;

    [StructuresField("NameP1")]
    public string NameP1;

    [StructuresField("NameP10")]
    public string NameP10;

    [StructuresField("NameP2")]
    public string NameP2;

    [StructuresField("NameP3")]
    public string NameP3;

    [StructuresField("NameP4")]
    public string NameP4;

    [StructuresField("NameP5")]
    public string NameP5;

    [StructuresField("NameP6")]
    public string NameP6;

    [StructuresField("NameP7")]
    public string NameP7;

    [StructuresField("NameP8")]
    public string NameP8;

    [StructuresField("NameP9")]
    public string NameP9;

    [StructuresField("PrefixP1")]
    public string PrefixP1;

    [StructuresField("PrefixP10")]
    public string PrefixP10;

    [StructuresField("PrefixP2")]
    public string PrefixP2;

    [StructuresField("PrefixP3")]
    public string PrefixP3;

    [StructuresField("PrefixP4")]
    public string PrefixP4;

    [StructuresField("PrefixP5")]
    public string PrefixP5;

    [StructuresField("PrefixP6")]
    public string PrefixP6;

    [StructuresField("PrefixP7")]
    public string PrefixP7;

    [StructuresField("PrefixP8")]
    public string PrefixP8;

    [StructuresField("PrefixP9")]
    public string PrefixP9;

    /// <summary>
    /// ProfileP1 to ProfileP10 are doubles, unlike the string Profile and ProfileSlide fields, so
    /// they hold numbers rather than profile text.
    /// </summary>
    [StructuresField("ProfileP1")]
    public double ProfileP1;

    [StructuresField("ProfileP10")]
    public double ProfileP10;

    [StructuresField("ProfileP2")]
    public double ProfileP2;

    [StructuresField("ProfileP3")]
    public double ProfileP3;

    [StructuresField("ProfileP4")]
    public double ProfileP4;

    [StructuresField("ProfileP5")]
    public double ProfileP5;

    [StructuresField("ProfileP6")]
    public double ProfileP6;

    [StructuresField("ProfileP7")]
    public double ProfileP7;

    [StructuresField("ProfileP8")]
    public double ProfileP8;

    [StructuresField("ProfileP9")]
    public double ProfileP9;

    /// <summary>
    /// The StartNumberP values are ints with no range check. StartNumberP10 is declared second, so
    /// each value must be looked up by name.
    /// </summary>
    [StructuresField("StartNumberP1")]
    public int StartNumberP1;

    [StructuresField("StartNumberP10")]
    public int StartNumberP10;

    [StructuresField("StartNumberP2")]
    public int StartNumberP2;

    [StructuresField("StartNumberP3")]
    public int StartNumberP3;

    [StructuresField("StartNumberP4")]
    public int StartNumberP4;

    [StructuresField("StartNumberP5")]
    public int StartNumberP5;

    [StructuresField("StartNumberP6")]
    public int StartNumberP6;

    [StructuresField("StartNumberP7")]
    public int StartNumberP7;

    [StructuresField("StartNumberP8")]
    public int StartNumberP8;

    /// <summary>
    /// StartNumberP9 is the last field. Any field added after it needs its own StructuresField
    /// attribute with a matching dialog attribute name to take part in the binding.
    /// </summary>
    [StructuresField("StartNumberP9")]
    public int StartNumberP9;
}
    
}
