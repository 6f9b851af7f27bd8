/*
 * Picks three points, checks them through a FrameGenerator, and builds a frame of beams on a grid
 * of four row lines and four column lines, each cut into three segments. Run sets a work plane
 * from the points and maps the grid onto a 1000-unit lattice to find its polygon edges. It then
 * joins adjacent active segments into single beams, inserts them, gathers them into one assembly,
 * lets complete faces build their frames, and finally shifts the polygon-edge members. The
 * generator's grid items carry Level, Beam, IsMarked and IsSelected from one step to the next, so
 * the call order inside Run matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;

using cs_net_lib;
using cs_net_lib.PolygonOperation;
namespace CS_Generate_window_frame_Net_m054
{
    /// <summary>
    /// The attributes register the plugin under its name, bind it to the dialog type named in
    /// PluginUserInterface, and declare its dependency on the input objects as geometric.
    /// </summary>
    [Tekla.Structures.Plugins.PluginUserInterface("CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form")]
    [Tekla.Structures.Plugins.Plugin("CS_Generate_window_frame_Net_m054")]
    [Tekla.Structures.Plugins.InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRICALLY_DEPENDENT)]
    public class CSGeneratewindowframeNetm054Plugin : PluginBase
    {
        /// <summary>
        /// Holds the picked points, the validation result, the settings lists and the
        /// HorizontalGrid and VerticalGrid items. Every method below reads or writes it, so it is
        /// the only state the layout steps share.
        /// </summary>
        private FrameGenerator _frame_generator = null;

        /// <summary>
        /// Stays null until DefineInput runs in this instance. Run reads null as meaning the inputs
        /// have not been validated yet, and then validates the list Tekla passes in instead.
        /// </summary>
        private List<Tekla.Structures.Plugins.PluginBase.InputDefinition> _input_list = null;
        
        private CSLocalization _localization = null;

        //--------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public CSGeneratewindowframeNetm054Plugin(StructuresData data)
        {
            // Both static counters are reset before the generator is built. Any identifiers that
            // BeamItem and PartGroup hand out therefore start again at 1 for each new plugin
            // object, rather than carrying on from an earlier one.
            BeamItem.NextId = 1;
            PartGroup.NextInstanceId = 1;
            // The prompt texts for picking and for validation messages come from the resource
            // named here.
            _localization = new CSLocalization("CS_Generate_window_frame_Net_m054.en");
            _frame_generator = new FrameGenerator(this , data);

        }
        //--------------------        
        /// <summary>
        /// 要素を選択
        /// </summary>
        /// <returns>入力要素</returns>
        public override List<Tekla.Structures.Plugins.PluginBase.InputDefinition> DefineInput()
        {
            // A fresh list is made on each call. Assigning the field also tells Run that
            // validation has already happened for this instance.
            _input_list = new List<Tekla.Structures.Plugins.PluginBase.InputDefinition>();

            Picker _picker = new Picker();
            // The three points are added only after all three picks have returned. If any pick
            // throws, the empty catch leaves the list with no entries at all, never a partial set,
            // and execution still goes on to validation.
            try
            {
                //p1: 額縁の原点
                Point _p1 = _picker.PickPoint(_localization.GetText(_localization.word_set03));
                //p2: 左下の柱
                Point _p2 = _picker.PickPoint(_localization.GetText(_localization.word_set04));
                //p3: 上部の梁
                Point _p3 = _picker.PickPoint(_localization.GetText(_localization.word_set05));
                //
                _input_list.Add(new Tekla.Structures.Plugins.PluginBase.InputDefinition(_p1));
                _input_list.Add(new Tekla.Structures.Plugins.PluginBase.InputDefinition(_p2));
                _input_list.Add(new Tekla.Structures.Plugins.PluginBase.InputDefinition(_p3));
                //
            }
            catch
            {
            }
            // Validation runs even on an empty list, so IsValid and ValidationCode are already
            // stored in the generator when Run starts. The list is returned whatever the outcome.
            _frame_generator.ValidateGeometry(_input_list);
            //            
            return _input_list;
        }
        //--------------------
        /// <summary>
        /// プラグイン実行
        /// </summary>
        /// <param name="input">入力要素</param>
        /// <returns>例外で失敗したときfalse、それ以外はtrue</returns>
        public override bool Run(List<Tekla.Structures.Plugins.PluginBase.InputDefinition> input)
        {
            // Stays true when validation fails, because an invalid input only shows a prompt.
            // False is returned only when an exception reaches one of the two catch blocks.
            bool _result = true;
            try
            {
                ////////////////////////////////////////////////////////////
                // ライセンス認証
                ////////////////////////////////////////////////////////////
                Security _security = Security.GetInstance();
                // The program name and version are set on the shared Security instance before
                // ObtainPermission is asked. When permission is refused, nothing is built and Run
                // still returns true.
                _security.SecretProgramNameString = CSPluginCaptions._License_plug_in_programe_name;
                _security.SecretVersionNumberString = CSPluginCaptions._License_plug_in_version;
                //
                if (_security.ObtainPermission(true))
                {
                    //認証確認
                    Beam _check_beam_01 = new Beam();
                    // A temporary beam of class 99 from (0,0,0) to (10,0,0) with profile R50 is
                    // inserted and deleted again straight away, so it leaves nothing in the model.
                    // Any exception raised here falls through to the outer catch.
                    _check_beam_01.Class = "99";
                    _check_beam_01.StartPoint = new Point(0, 0, 0);
                    _check_beam_01.EndPoint = new Point(10, 0, 0);
                    _check_beam_01.Profile.ProfileString = "R50";
                    _check_beam_01.Insert();
                    _check_beam_01.Delete();

                    // Clears earlier prompt text so that only messages from this run stay visible.
                    Operation.DisplayPrompt(string.Empty);

                    // Null means DefineInput was not called on this object. The input Tekla
                    // supplies is then stored and validated here, so the IsValid check below
                    // always has a result to read.
                    if (_input_list == null)
                    {
                        _input_list = input;
                        _frame_generator.ValidateGeometry(_input_list);
                    }

                    if (!_frame_generator.IsValid)
                    {
                        // Each ValidationError maps to one localized message, looked up by its
                        // StringTable key. A code without a case falls to default and shows
                        // nothing. In every invalid case no parts are created and the run still
                        // reports success.
                        switch (_frame_generator.ValidationCode)
                        {
                            case FrameGenerator.ValidationError.MemberOutsideFaces:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21572)));
                                break;
                            case FrameGenerator.ValidationError.FirstRowInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21513)));
                                break;
                            case FrameGenerator.ValidationError.SecondRowInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21990)));
                                break;
                            case FrameGenerator.ValidationError.ThirdRowInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21974)));
                                break;
                            case FrameGenerator.ValidationError.InputInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21894)));
                                break;
                            case FrameGenerator.ValidationError.FirstRowOrColumnEmpty:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21828)));
                                break;
                            case FrameGenerator.ValidationError.SideRowsInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(21766)));
                                break;
                            case FrameGenerator.ValidationError.SideColumnsInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(22264)));
                                break;
                            case FrameGenerator.ValidationError.FaceCountMismatch:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(22182)));
                                break;
                            case FrameGenerator.ValidationError.FirstColumnInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(22124)));
                                break;
                            case FrameGenerator.ValidationError.SecondColumnInvalid:
                                Operation.DisplayPrompt(_localization.GetText(StringTable.bsu(22110)));
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        //
                        SetPlane _set_plane = new SetPlane(_frame_generator.Model);
                        // The three picked points are registered with SetPlane before either Begin
                        // call. Everything from here on reads Point1, Point2 and Point3 only
                        // through the generator.
                        _set_plane.AddPoints(new Point[] { _frame_generator.Point1, _frame_generator.Point2, _frame_generator.Point3 } );
                        //
                        Vector _vector_x = Geo.GetVectorLineSegment(_frame_generator.Point2, _frame_generator.Point1);
                        Vector _vector_z = Geo.GetVectorLineSegment(_frame_generator.Point3, _frame_generator.Point1);                        
                        // The first plane's x axis follows the Point1–Point2 segment, and its
                        // second axis is x crossed with the Point1–Point3 vector. That second axis
                        // is normal to the picked face, so the first plane's own normal lies in
                        // the face, perpendicular to x. This is why the Z coordinate of Point3 is
                        // tested further down.
                        Vector _vector_y = _vector_x.Cross(_vector_z);
                        //
                        _set_plane.Begin(_frame_generator.Point1, _vector_x, _vector_y);  
                        //
                        Point _new_origin = new Point(_frame_generator.Point1);
                        
                        // For input types 4 and 5 the origin is measured back from Point2: X =
                        // Point2.X − OffsetRight − width. The width is ColumnWidthAll unless it
                        // equals Double.MaxValue; otherwise ColumnWidthOneTwo unless it equals
                        // Double.MaxValue/2; otherwise ColumnWidthOne. With Point2.X 3000,
                        // OffsetRight 50 and ColumnWidthAll 2400, X becomes 550, so the grid's far
                        // edge (550 + 2400) lands 50 short of Point2.
                        if (_frame_generator.InputType == 4 || _frame_generator.InputType == 5)
                        {
                            _new_origin.X = _frame_generator.Point2.X - _frame_generator.OffsetRight;
                            if (Compare.NE(Double.MaxValue, _frame_generator.ColumnWidthAll))
                            {
                                _new_origin.X -= _frame_generator.ColumnWidthAll;
                            }
                            else if (Compare.NE(Double.MaxValue / 2.0, _frame_generator.ColumnWidthOneTwo))
                            {
                                _new_origin.X -= _frame_generator.ColumnWidthOneTwo;
                            }
                            else
                            {
                                _new_origin.X -= _frame_generator.ColumnWidthOne;
                            }
                        }
                        else
                        {
                            // All other input types keep Point1's X and only move it by
                            // OffsetLeft.
                            _new_origin.X += _frame_generator.OffsetLeft;
                        }

                        // The sign of Point3.Z decides whether the second plane's Y axis is
                        // (0,0,1) or (0,0,-1) of the first plane, so grid Y always runs toward
                        // Point3's side. OffsetBottom moves the origin toward that same side in
                        // both branches. The second Begin is nested inside the first.
                        if (Compare.GT(_frame_generator.Point3.Z, 0))
                        {
                            _new_origin.Z += _frame_generator.OffsetBottom;
                            _set_plane.Begin(_new_origin, new Vector(1, 0, 0), new Vector(0, 0, 1));
                        }
                        else
                        {
                            _new_origin.Z -= _frame_generator.OffsetBottom;
                            _set_plane.Begin( _new_origin, new Vector(1, 0, 0), new Vector(0, 0, -1));
                        }
                        //
                        
                        try
                        {
                            //
                            List_beam_info_();
                            // List_beam_info_, called just before this line, must come first
                            // because it sets the grid lattice and the IsMarked and IsSelected
                            // flags. Create_assembly_ then makes every beam and the assembly.
                            // Sort_asm_global_ runs last, once every member's Beam is known.
                            Create_assembly_();
                            //
                            int _count = 0;
                            // Panels is indexed by how many complete faces have been seen so far,
                            // not by the face's position in Faces. With faces [complete,
                            // incomplete, complete], the third face uses Panels[1]. IsPrimarySide
                            // does not depend on the face, so when it is false no face gets a
                            // frame.
                            foreach (PartGroup _group in _frame_generator.Faces)
                            {
                                if (_group.IsComplete() && _frame_generator.IsPrimarySide)
                                {
                                    ComponentSettings _panel = _frame_generator.Panels[_count];
                                    LabelSettings _plate = _frame_generator.PlateComponents[_panel.LabelIndex];
                                    _group.CreateFrame(_frame_generator.Panels[_count], _plate , _frame_generator);
                                    _count++;
                                }
                            }
                            //
                            Sort_asm_global_();                                                     
                        }
                        catch (Exception Exc)
                        {
                            // A failure anywhere in member building is shown as a prompt and turns
                            // the result false. The plane calls that follow still run.
                            Operation.DisplayPrompt(Exc.Message);
                            _result = false;
                        }
                        // These two End calls pair with the two Begin calls above. They sit after
                        // the inner catch, so the plane is restored even when building fails.
                        _set_plane.End();
                        _set_plane.End();
                    }
                }
            }
            catch (Exception Exc)
            {
                // Catches failures from the license check, the temporary beam, validation and
                // plane setup. These are all outside the inner try.
                Operation.DisplayPrompt(Exc.Message);
                _result = false;
            }
            
            return _result;
        }
        //--------------------
        /// <summary>
        /// アセンブリを作成
        /// </summary>
        private void Create_assembly_()
        {
            //
            int _columns = 0;
            int _rows = 0;
            // Finds the highest column line and row line used by any active member, from its
            // Index. Indexes 1–12 follow index = 3·r + c, with c in 1–3 and r in 0–3. Indexes
            // 13–24 follow index = 13 + 4·(r−1) + c, with r in 1–3 and c in 0–3. The first switch
            // reads one number, the second reads the other, and both keep the maximum. For
            // example, active indexes 5 and 18 give columns 2 and rows 2.
            foreach (BeamItem _item in _frame_generator.FrameMembers)
            {
                //flgが立ってないところは飛ばす
                if (!_item.IsActive)
                    continue;
                //
                switch (_item.Index)
                {
                    //4つある可能性
                    case 1:
                    case 4:
                    case 7:
                    case 10:
                        _columns = Math.Max( _columns , 1);
                        break;
                    //3つある可能性
                    case 2:
                    case 5:
                    case 8:
                    case 11:
                        _columns = Math.Max(_columns, 2);
                        break;
                    //2つある可能性
                    case 3:
                    case 6:
                    case 9:
                    case 12:
                        _columns = Math.Max(_columns, 3);
                        break;
                    //
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        _rows = Math.Max(_rows , 1);
                        break;
                    //
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        _rows = Math.Max(_rows, 2);
                        break;
                    //
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        _rows = Math.Max(_rows, 3);
                        break;
                    default:
                        break;
                }
                //
                switch (_item.Index)
                {
                    // The second switch reads the other number of each range: r = (index−1)/3 for
                    // 4–12, and c = (index−13) mod 4 for 14–24. Indexes 1–3 have r 0 and indexes
                    // 13, 17 and 21 have c 0, so they raise nothing beyond the start value 0.
                    case 4:
                    case 5:
                    case 6:
                        _rows = Math.Max(_rows, 1);
                        break;
                    case 7:
                    case 8:
                    case 9:
                        _rows = Math.Max(_rows, 2);
                        break;
                    case 10:
                    case 11:
                    case 12:
                        _rows = Math.Max(_rows, 3);
                        break;
                    case 14:
                    case 18:
                    case 22:
                        _columns = Math.Max(_columns, 1);
                        break;
                    case 15:
                    case 19:
                    case 23:
                        _columns = Math.Max(_columns, 2);
                        break;
                    case 16:
                    case 20:
                    case 24:
                        _columns = Math.Max(_columns, 3);
                        break;
                    default:
                        break;
                }
            }
            // Set_level_ must run before any member is made. Both builders take a joined beam's
            // settings from the Level of its first segment, and Set_level_ is what copies that
            // Level onto the other segments.
            Set_level_();
            //
            Create_asm_global_(_rows, _columns, 0);
            Create_asm_global_(_rows, _columns, 1);
            Create_asm_global_(_rows, _columns, 2);
            Create_asm_global_(_rows, _columns, 3);
            Create_asm_(_rows , _columns, 0);
            Create_asm_(_rows, _columns, 1);
            Create_asm_(_rows, _columns, 2);
            Create_asm_(_rows, _columns, 3);
            //
            //アセンブリ作成
            //すでに作成済みであれば、そこへ加える感じ
            List<String> _asm_guid_check = new List<String>();
            Assembly _assembly = null;
            // One beam can sit on several members, because create_beam_ gives a joined beam to
            // each segment it spans. GUIDs already handled are therefore skipped. The first beam
            // found supplies the assembly through GetAssembly, and every later beam is added to
            // it, so all generated beams end up in one assembly.
            foreach (var _info in _frame_generator.FrameMembers)
            {
                if (_info.Beam != null)
                {
                    //gudを取得する
                    String _gud = _info.Beam.Identifier.GUID.ToString();

                    //すでにチェック済みであれば、スルー
                    if (_asm_guid_check.Contains(_gud))
                        continue;
                    //
                    _asm_guid_check.Add(_gud);
                    //
                    if (_assembly == null)
                    {
                        _assembly = _info.Beam.GetAssembly();
                    }
                    else
                    {
                        _assembly.Add(_info.Beam);
                    }

                }
            }

            // Nothing is numbered or named when no beam was created.
            if (_assembly != null)
            {
                _assembly.AssemblyNumber.Prefix = _frame_generator.Prefix;
                _assembly.AssemblyNumber.StartNumber = _frame_generator.StartNumber;
                if (_frame_generator.NameType == FrameGenerator.AssemblyNaming.DescriptionFirst)
                {
                    // Take Prefix "W" and Description "Frame". DescriptionFirst gives "Frame_W", and
                    // PrefixFirst gives "W_Frame".
                    _assembly.Name = _frame_generator.Description + "_" + _frame_generator.Prefix;
                }
                else if (_frame_generator.NameType == FrameGenerator.AssemblyNaming.PrefixFirst)
                {
                    // PrefixFirst avoids a doubled separator. Prefix "W_" with Description "Frame"
                    // gives "W_Frame", the same result as Prefix "W".
                    if (_frame_generator.Prefix.EndsWith("_"))
                    {
                        _assembly.Name = _frame_generator.Prefix + _frame_generator.Description;
                    }
                    else
                    {
                        _assembly.Name = _frame_generator.Prefix + "_" + _frame_generator.Description;
                    }
                }
                else
                {
                    // Any other naming type uses NameText exactly as entered.
                    _assembly.Name = _frame_generator.NameText;
                }

                // Modify is called once, after all additions and the naming, and the plugin-name
                // user property is written to the assembly afterwards.
                _assembly.Modify();
                _assembly.SetUserProperty(CSPluginCaptions._key_plugin_name_key_, CSPluginCaptions._plugin_name_);

            }
        }
        //--------------------
        /// <summary>
        /// 横方向の部材を作成
        /// </summary>
        private void Create_asm_global_(int rows, int columns, int size_no)
        {
            // Handles row line size_no (0 is the bottom, 3 the top). Its three segments are
            // cleared first, so a segment left without a beam this run reads null in
            // _sub_get_local_tr_y_ and in Create_assembly_, instead of keeping an older Beam.
            _frame_generator.HorizontalGrid[0, size_no].Beam = null;
            _frame_generator.HorizontalGrid[1, size_no].Beam = null;
            _frame_generator.HorizontalGrid[2, size_no].Beam = null;
            //

            int[] _beams = new int[3];
            //見てるやつが存在して
            if (_frame_generator.HorizontalGrid[0, size_no].IsActive && _frame_generator.HorizontalGrid[1, size_no].IsActive && _frame_generator.HorizontalGrid[2, size_no].IsActive)
            {
                // Each entry of _beams is a bit mask of the segments one beam will span. 4 is
                // segment 0 (X from 0 to ColumnWidthOne), 2 is segment 1 and 1 is segment 2. So 7
                // spans all three, 6 spans segments 0–1 and 3 spans segments 1–2. Unused entries
                // stay 0 and are skipped. Mask 5 never occurs: active segments 0 and 2 with
                // segment 1 inactive become the separate beams 4 and 1.
                _beams[0] = 7;
                //
                if (size_no == 1 || size_no == 2)
                {
                    if (_frame_generator.HorizontalGrid[1, size_no].IsReversed && _frame_generator.HorizontalGrid[1, size_no].Source == FrameGenerator.SegmentKind.COLUMN)
                    {
                        _beams[0] = 4;
                        _beams[1] = 3;
                    }
                }
                //
                if ((size_no == 1 || size_no == 2) && (_frame_generator.HorizontalGrid[2, size_no].IsReversed && _frame_generator.HorizontalGrid[2, size_no].Source == FrameGenerator.SegmentKind.COLUMN))
                {
                    // A value other than 7 here means segment 1 has already split the run, so
                    // segment 2 is also cut off, giving 4, 2 and 1.
                    if (_beams[0] == 7)
                    {
                        _beams[0] = 6;
                        _beams[1] = 1;
                    }
                    else
                    {
                        _beams[1] = 2;
                        _beams[2] = 1;
                    }
                }

            }
            else if (_frame_generator.HorizontalGrid[0, size_no].IsActive && _frame_generator.HorizontalGrid[1, size_no].IsActive)
            {
                // Segments 0 and 1 join as 6, unless segment 1 is flagged, which gives 4 and 2.
                _beams[0] = 6;
                //
                if ((size_no == 1 || size_no == 2) && (_frame_generator.HorizontalGrid[1, size_no].IsReversed && _frame_generator.HorizontalGrid[1, size_no].Source == FrameGenerator.SegmentKind.COLUMN))
                {
                    _beams[0] = 4;
                    _beams[1] = 2;
                }
            }
            else if (_frame_generator.HorizontalGrid[0, size_no].IsActive && _frame_generator.HorizontalGrid[2, size_no].IsActive)
            {
                // Segments 0 and 2 are not adjacent, so they always become two separate beams.
                _beams[0] = 4;
                _beams[1] = 1;
            }
            else if (_frame_generator.HorizontalGrid[1, size_no].IsActive && _frame_generator.HorizontalGrid[2, size_no].IsActive)
            {
                // Segments 1 and 2 join as 3, unless segment 2 is flagged, which gives 2 and 1.
                _beams[0] = 3;
                //
                if ((size_no == 1 || size_no == 2) && (_frame_generator.HorizontalGrid[2, size_no].IsReversed && _frame_generator.HorizontalGrid[2, size_no].Source == FrameGenerator.SegmentKind.COLUMN))
                {
                    _beams[0] = 2;
                    _beams[1] = 1;
                }
            }
            else if (_frame_generator.HorizontalGrid[0, size_no].IsActive)
            {
                _beams[0] = 4;
            }
            else if (_frame_generator.HorizontalGrid[1, size_no].IsActive)
            {
                _beams[0] = 2;
            }
            else if (_frame_generator.HorizontalGrid[2, size_no].IsActive)
            {
                _beams[0] = 1;
            }
            //
            foreach (var _beam_no in _beams)
            {
                if (_beam_no == 0)
                    continue;
                //

                Point _point_1 = new Point(0, 0, 0);
                Point _point_2 = new Point(0, 0, 0);
                //
                List<BeamItem> _check_list = new List<BeamItem>();
                if (size_no != 0)
                {
                    if (size_no == 1)
                    {
                        _point_1.Y += _frame_generator.RowOneHeight;
                        _point_2.Y += _frame_generator.RowOneHeight;
                    }
                    else if (size_no == 2)
                    {
                        _point_1.Y += _frame_generator.RowOneTwoHeight;
                        _point_2.Y += _frame_generator.RowOneTwoHeight;
                    }
                    else if (size_no == 3)
                    {
                        _point_1.Y += _frame_generator.RowAllHeight;
                        _point_2.Y += _frame_generator.RowAllHeight;
                    }
                }
                //
                if (_beam_no == 1)
                {
                    _point_1.X += _frame_generator.ColumnWidthOneTwo;
                    _point_2.X += _frame_generator.ColumnWidthAll;
                    _check_list.Add(_frame_generator.HorizontalGrid[2, size_no]);
                    //
                    if (size_no == 1 || size_no == 2)
                    {
                        // Excluding size_no == rows leaves the top row line in use to the branch
                        // further down, which looks only at the vertical segment beneath it.
                        if (size_no != rows)
                        {
                            if (_frame_generator.VerticalGrid[3, size_no - 1].IsActive && _frame_generator.VerticalGrid[3, size_no].IsActive)
                            {
                                _point_2.X -= _sub_get_local_tr_x_(3, size_no);
                            }

                            if (_frame_generator.VerticalGrid[2, size_no - 1].IsActive && _frame_generator.VerticalGrid[2, size_no].IsActive)
                            {
                                //第3部材から考えて本数が多すぎる時

                                if (columns > 2)
                                {
                                    _point_1.X += _sub_get_local_tr_x_(2, size_no) / 2.0;
                                }
                                else
                                {
                                    _point_1.X += _sub_get_local_tr_x_(2, size_no);
                                }
                            }
                            else
                            {
                                _point_1.X -= _sub_get_local_tr_x_(2, size_no) / 2.0;
                            }

                        }
                    }
                    //
                    if (size_no == 0)
                    {
                        if (_frame_generator.VerticalGrid[2, size_no].IsActive)
                        {
                            if (columns > 2)
                            {
                                _point_1.X -= _sub_get_local_tr_x_(2, size_no) / 2.0;
                            }
                        }
                    }
                    else if (size_no == rows)
                    {
                        //第2本数が多すぎる時
                        if (_frame_generator.VerticalGrid[2, size_no - 1].IsActive && columns > 2)
                        {
                            _point_1.X -= _sub_get_local_tr_x_(2, size_no - 1) / 2.0;
                        }
                    }
                }
                else if (_beam_no == 2)
                {
                    _point_1.X += _frame_generator.ColumnWidthOne;
                    _point_2.X += _frame_generator.ColumnWidthOneTwo;
                    _check_list.Add(_frame_generator.HorizontalGrid[1, size_no]);

                    if (size_no == 1 || size_no == 2)
                    {
                        if (size_no != rows)
                        {
                            if (_frame_generator.VerticalGrid[1, size_no - 1].IsActive && _frame_generator.VerticalGrid[1, size_no].IsActive)
                            {
                                //第2から考えて本数が多すぎる時
                                if (columns > 1)
                                {
                                    _point_1.X += _sub_get_local_tr_x_(1, size_no) / 2.0;
                                }
                                else
                                {
                                    _point_1.X += _sub_get_local_tr_x_(1, size_no);
                                }
                            }
                            else
                            {
                                _point_1.X -= _sub_get_local_tr_x_(1, size_no) / 2.0;
                            }

                            if (_frame_generator.VerticalGrid[2, size_no - 1].IsActive && _frame_generator.VerticalGrid[2, size_no].IsActive)
                            {
                                //第3から考えて本数が多すぎる時
                                if (columns > 2)
                                {
                                    _point_2.X -= _sub_get_local_tr_x_(2, size_no) / 2.0;
                                }
                                else
                                {
                                    _point_2.X -= _sub_get_local_tr_x_(2, size_no);
                                }
                            }
                            else
                            {
                                //第3から考えて本数が多すぎる時
                                if (columns > 2)
                                {
                                    _point_2.X += _sub_get_local_tr_x_(2, size_no) / 2.0;
                                }
                            }


                        }
                    }
                    //
                    if (size_no == 0)
                    {
                        if (_frame_generator.VerticalGrid[1, size_no].IsActive)
                        {
                            //第2から考えて本数が多すぎる時
                            if (columns > 1)
                            {
                                _point_1.X -= _sub_get_local_tr_x_(1, size_no) / 2.0;
                            }
                        }
                        //
                        if (_frame_generator.VerticalGrid[2, size_no].IsActive)
                        {
                            //第3から考えて本数が多すぎる時
                            if (columns > 2)
                            {
                                _point_2.X +=  _sub_get_local_tr_x_(2, size_no) / 2.0;
                            }
                        }

                    }
                    else if (size_no == rows)
                    {
                        //第2から考えて本数が多すぎる時
                        if (_frame_generator.VerticalGrid[1, size_no - 1].IsActive)
                        {
                            if ( columns > 1 )
                            {
                                _point_1.X -= _sub_get_local_tr_x_(1, size_no - 1) / 2.0;
                            }
                        }
                        //第3から考えて本数が多すぎる時
                        if (_frame_generator.VerticalGrid[2, size_no - 1].IsActive)
                        {
                            if ( columns > 2)
                            {
                                _point_2.X += _sub_get_local_tr_x_(2, size_no - 1) / 2.0;
                            }
                        }

                    }
                }
                else if (_beam_no == 3)
                {
                    _point_1.X += _frame_generator.ColumnWidthOne;
                    _point_2.X += _frame_generator.ColumnWidthAll;
                    _check_list.Add(_frame_generator.HorizontalGrid[1, size_no]);
                    _check_list.Add(_frame_generator.HorizontalGrid[2, size_no]);

                    //
                    if (size_no == 1 || size_no == 2)
                    {
                        if (size_no != rows)
                        {
                            if (_frame_generator.VerticalGrid[3, size_no - 1].IsActive && _frame_generator.VerticalGrid[3, size_no].IsActive)
                            {
                                _point_2.X -= _sub_get_local_tr_x_(3, size_no);
                            }

                            if (_frame_generator.VerticalGrid[1, size_no - 1].IsActive && _frame_generator.VerticalGrid[1, size_no].IsActive)
                            {
                                //第2から考えて本数が多すぎる時
                                if (columns > 1)
                                {
                                    _point_1.X += _sub_get_local_tr_x_(1, size_no) / 2.0;
                                }
                                else
                                {
                                    _point_1.X += _sub_get_local_tr_x_(1, size_no);
                                }
                            }
                            else
                            {
                                _point_1.X -= _sub_get_local_tr_x_(1, size_no) / 2.0;
                            }

                        }
                    }
                    //
                    if (size_no == 0)
                    {
                        if (_frame_generator.VerticalGrid[1, size_no].IsActive)
                        {
                            //第2から考えて本数が多すぎる時
                            if (columns > 1)
                            {
                                _point_1.X -= _sub_get_local_tr_x_(1, size_no) / 2.0;
                            }
                        }
                    }
                    else if (size_no == rows)
                    {
                        //第2から考えて本数が多すぎる時
                        if (_frame_generator.VerticalGrid[1, size_no - 1].IsActive && columns > 1)
                        {
                            _point_1.X -= _sub_get_local_tr_x_(1, size_no - 1) / 2.0;
                        }
                    }
                }
                else if (_beam_no == 4)
                {
                    _point_2.X += _frame_generator.ColumnWidthOne;
                    _check_list.Add(_frame_generator.HorizontalGrid[0, size_no]);
                    if (size_no == 1 || size_no == 2)
                    {
                        if (size_no != rows)
                        {
                            if (_frame_generator.VerticalGrid[0, size_no - 1].IsActive && _frame_generator.VerticalGrid[0, size_no].IsActive)
                            {
                                _point_1.X += _sub_get_local_tr_x_(0, size_no);
                            }

                            if (_frame_generator.VerticalGrid[1, size_no - 1].IsActive && _frame_generator.VerticalGrid[1, size_no].IsActive)
                            {
                                //第2から考えて本数が多すぎる時
                                if (columns > 1)
                                {
                                    _point_2.X -= _sub_get_local_tr_x_(1, size_no) / 2.0;
                                }
                                else
                                {
                                    _point_2.X -= _sub_get_local_tr_x_(1, size_no);
                                }
                            }
                            else
                            {
                                //第２から考えて本数が多すぎる時
                                if ( columns > 1 )
                                {
                                    _point_2.X += _sub_get_local_tr_x_(1, size_no) / 2.0;
                                }
                            }

                        }
                    }
                    //
                    if (size_no == 0)
                    {
                        if (_frame_generator.VerticalGrid[1, size_no].IsActive)
                        {
                            //第2本数から考えて多すぎる時
                            if (columns > 1)
                            {
                                _point_2.X += _sub_get_local_tr_x_(1, size_no) / 2.0;
                            }
                        }
                    }
                    else if (size_no == rows)
                    {
                        //第2本数から考えて多すぎる時
                        if (_frame_generator.VerticalGrid[1, size_no - 1].IsActive && columns > 1)
                        {
                            _point_2.X += _sub_get_local_tr_x_(1, size_no - 1) / 2.0;
                        }
                    }
                }
                else if (_beam_no == 6)
                {
                    _point_2.X += _frame_generator.ColumnWidthOneTwo;
                    _check_list.Add(_frame_generator.HorizontalGrid[0, size_no]);
                    _check_list.Add(_frame_generator.HorizontalGrid[1, size_no]);
                    if (size_no == 1 || size_no == 2)
                    {
                        if (size_no != rows)
                        {
                            if (_frame_generator.VerticalGrid[0, size_no - 1].IsActive && _frame_generator.VerticalGrid[0, size_no].IsActive)
                            {
                                _point_1.X += _sub_get_local_tr_x_(0, size_no);
                            }

                            if (_frame_generator.VerticalGrid[2, size_no - 1].IsActive && _frame_generator.VerticalGrid[2, size_no].IsActive)
                            {
                                //第3から考えて本数が多すぎる時
                                if (columns > 2)
                                {
                                    _point_2.X -= _sub_get_local_tr_x_(2, size_no) / 2.0;
                                }
                                else
                                {
                                    _point_2.X -= _sub_get_local_tr_x_(2, size_no);
                                }
                            }
                            else
                            {
                                //第3から考えて本数が多すぎる時
                                if (columns > 2)
                                {
                                    _point_2.X += _sub_get_local_tr_x_(2, size_no) / 2.0;
                                }
                            }

                        }
                    }
                    //
                    if (size_no == 0)
                    {
                        if (_frame_generator.VerticalGrid[2, size_no].IsActive)
                        {
                            //第3本数が多すぎる時
                            if (columns > 2)
                            {
                                _point_2.X += _sub_get_local_tr_x_(2, size_no) / 2.0;
                            }
                        }
                    }
                    else if (size_no == rows)
                    {
                        //第3本数が多すぎる時
                        if (_frame_generator.VerticalGrid[2, size_no - 1].IsActive && columns > 2)
                        {
                            _point_2.X += _sub_get_local_tr_x_(2, size_no - 1) / 2.0;
                        }
                    }
                }
                else if (_beam_no == 7)
                {
                    _point_2.X += _frame_generator.ColumnWidthAll;
                    _check_list.Add(_frame_generator.HorizontalGrid[0, size_no]);
                    _check_list.Add(_frame_generator.HorizontalGrid[1, size_no]);
                    _check_list.Add(_frame_generator.HorizontalGrid[2, size_no]);
                    if (size_no == 1 || size_no == 2)
                    {
                        if (size_no != rows)
                        {
                            if (_frame_generator.VerticalGrid[0, size_no - 1].IsActive && _frame_generator.VerticalGrid[0, size_no].IsActive)
                            {
                                _point_1.X += _sub_get_local_tr_x_(0, size_no);
                            }

                            if (_frame_generator.VerticalGrid[3, size_no - 1].IsActive && _frame_generator.VerticalGrid[3, size_no].IsActive)
                            {
                                _point_2.X -= _sub_get_local_tr_x_(3, size_no);
                            }
                        }
                    }
                }
                //
                LabelSettings _beam_info = _frame_generator.Components[_check_list[0].Level];
                //
                if ( size_no == 0 )
                {
                    // The beam's settings come from the Level of the first segment in the check
                    // list; Set_level_ has already copied that Level onto the joined segments. The
                    // bottom row line is raised and the top line in use is lowered by half the
                    // profile's index-3 dimension, keeping both inside the grid outline. With 40,
                    // Y moves by 20.
                    List<double> _check_list_size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_beam_info.Profile, _beam_info.Rotation);
                    //
                    _point_1.Y += _check_list_size[3] / 2.0;
                    _point_2.Y += _check_list_size[3] / 2.0;
                }
                else if (size_no == rows)
                {
                    List<double> _check_list_size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_beam_info.Profile, _beam_info.Rotation);
                    //
                    _point_1.Y -= _check_list_size[3] / 2.0;
                    _point_2.Y -= _check_list_size[3] / 2.0;
                }
                //

                create_beam_( _point_1 , _point_2 , _beam_info , _check_list );                



            }
        }
        //--------------------
        /// <summary>
        /// 縦方向の部材を作成
        /// </summary>
        private void Create_asm_( int rows, int columns, int size_no )
        {
            // This is the vertical counterpart of Create_asm_global_ for column line size_no.
            // Segments VerticalGrid[size_no, 0..2] are cleared, then grouped with the same masks:
            // 4 is the bottom segment (Y from 0 to RowOneHeight), 2 the middle and 1 the top.
            _frame_generator.VerticalGrid[size_no, 0].Beam = null;
            _frame_generator.VerticalGrid[size_no, 1].Beam = null;
            _frame_generator.VerticalGrid[size_no, 2].Beam = null;

            int[] _beams = new int[3];

            //見てるやつが存在して　ずれがあるなら
            if (_frame_generator.VerticalGrid[size_no, 0].IsActive && _frame_generator.VerticalGrid[size_no, 1].IsActive && _frame_generator.VerticalGrid[size_no , 2].IsActive)
            {
                _beams[0] = 7;
                //
                if (size_no == 1 || size_no == 2)
                {
                    // Here splits use Source ROW, and the flag sits on the segment below the
                    // break. A flagged segment 0 splits 7 into 4 and 3, and a flagged segment 1
                    // splits it into 6 and 1. In Create_asm_global_ the flag sits on the segment
                    // after the break. Set_level_ repeats both rules word for word, so all three
                    // places must be changed together.
                    if (_frame_generator.VerticalGrid[size_no , 0].IsReversed && _frame_generator.VerticalGrid[size_no, 0].Source == FrameGenerator.SegmentKind.ROW)
                    {
                        _beams[0] = 4;
                        _beams[1] = 3;
                    }
                }
                //
                if ((size_no == 1 || size_no == 2) && ( _frame_generator.VerticalGrid[size_no, 1].IsReversed && _frame_generator.VerticalGrid[size_no, 1].Source == FrameGenerator.SegmentKind.ROW )  )
                {
                    if (_beams[0] == 7)
                    {
                        _beams[0] = 6;
                        _beams[1] = 1;
                    }
                    else
                    {
                        _beams[1] = 2;
                        _beams[2] = 1;
                    }
                }

            }
            else if (_frame_generator.VerticalGrid[size_no, 0].IsActive && _frame_generator.VerticalGrid[size_no, 1].IsActive)
            {
                _beams[0] = 6;
                //
                if ((size_no == 1 || size_no == 2) && (_frame_generator.VerticalGrid[size_no, 0].IsReversed && _frame_generator.VerticalGrid[size_no, 0].Source == FrameGenerator.SegmentKind.ROW))
                {
                    _beams[0] = 4;
                    _beams[1] = 2;
                }
            }
            else if (_frame_generator.VerticalGrid[size_no, 0].IsActive && _frame_generator.VerticalGrid[size_no, 2].IsActive)
            {
                _beams[0] = 4;
                _beams[1] = 1;
            }
            else if (_frame_generator.VerticalGrid[size_no, 1].IsActive && _frame_generator.VerticalGrid[size_no, 2].IsActive)
            {
                _beams[0] = 3;
                //
                if ((size_no == 1 || size_no == 2) && (_frame_generator.VerticalGrid[size_no, 1].IsReversed && _frame_generator.VerticalGrid[size_no, 1].Source == FrameGenerator.SegmentKind.ROW))
                {
                    _beams[0] = 2;
                    _beams[1] = 1;
                }
            }
            else if (_frame_generator.VerticalGrid[size_no, 0].IsActive)
            {
                _beams[0] = 4;
            }
            else if (_frame_generator.VerticalGrid[size_no, 1].IsActive)
            {
                _beams[0] = 2;
            }
            else if (_frame_generator.VerticalGrid[size_no, 2].IsActive)
            {
                _beams[0] = 1;
            }
            //
            foreach (var _beam_no in _beams)
            {
                if (_beam_no == 0)
                    continue;
                //

                Point _point_1 = new Point(0, 0, 0);
                Point _point_2 = new Point(0, 0, 0);
                //
                List<BeamItem> _check_list = new List<BeamItem>();
                if (size_no != 0)
                {
                    if (size_no == 1)
                    {
                        // All beams on one column line share one X: 0, ColumnWidthOne,
                        // ColumnWidthOneTwo or ColumnWidthAll.
                        _point_1.X += _frame_generator.ColumnWidthOne;
                        _point_2.X += _frame_generator.ColumnWidthOne;
                    }
                    else if (size_no == 2)
                    {
                        _point_1.X += _frame_generator.ColumnWidthOneTwo;
                        _point_2.X += _frame_generator.ColumnWidthOneTwo;
                    }
                    else if (size_no == 3)
                    {
                        _point_1.X += _frame_generator.ColumnWidthAll;
                        _point_2.X += _frame_generator.ColumnWidthAll;
                    }
                }
                //
                if (_beam_no == 1)
                {
                    _point_1.Y += _frame_generator.RowOneTwoHeight;
                    _point_2.Y += _frame_generator.RowAllHeight;
                    _check_list.Add(_frame_generator.VerticalGrid[size_no , 2]);
                    //
                    if (size_no > 0)
                    {
                        if (_frame_generator.HorizontalGrid[size_no - 1, 2].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 2].IsActive))
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 2) / 2.0;
                        }
                        if (_frame_generator.HorizontalGrid[size_no - 1, 3].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 3].IsActive))
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 3);
                        }
                    }
                    else
                    {
                        if (_frame_generator.HorizontalGrid[size_no, 2].IsActive)
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 2) / 2.0;
                        }
                        if (_frame_generator.HorizontalGrid[size_no, 3].IsActive)
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 3);
                        }
                    }
                }
                else if (_beam_no == 2)
                {
                    _point_1.Y += _frame_generator.RowOneHeight;
                    _point_2.Y += _frame_generator.RowOneTwoHeight;
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 1]);
                    //
                    if (size_no > 0)
                    {
                        if (_frame_generator.HorizontalGrid[size_no - 1, 1].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 1].IsActive))
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 1) / 2.0;

                        }
                        if (_frame_generator.HorizontalGrid[size_no - 1, 2].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 2].IsActive))
                        {
                            if (rows > 2)
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 2) / 2.0;
                            }
                            else
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 2);
                            }
                        }
                    }
                    else
                    {
                        if (_frame_generator.HorizontalGrid[size_no, 1].IsActive)
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 1) / 2.0;
                        }
                        // This trim is not gated on HorizontalGrid[0, 2]. When that segment has no
                        // beam, _sub_get_local_tr_y_ returns 0, so the end stays at
                        // RowOneTwoHeight.
                        if (rows > 2)
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 2) / 2.0;
                        }
                        else
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 2);
                        }
                    }
                }
                else if (_beam_no == 3)
                {
                    _point_1.Y += _frame_generator.RowOneHeight;
                    _point_2.Y += _frame_generator.RowAllHeight;
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 1]);
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 2]);
                    //
                    if (size_no > 0)
                    {
                        if (_frame_generator.HorizontalGrid[size_no - 1, 1].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 1].IsActive))
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 1) / 2.0;

                        }
                        if (_frame_generator.HorizontalGrid[size_no - 1, 3].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 3].IsActive))
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 3);
                        }
                    }
                    else
                    {
                        if (_frame_generator.HorizontalGrid[size_no, 1].IsActive)
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 1) / 2.0;
                        }
                        if (_frame_generator.HorizontalGrid[size_no, 3].IsActive)
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 3);
                        }
                    }
                }
                else if (_beam_no == 4)
                {
                    _point_2.Y += _frame_generator.RowOneHeight;
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 0]);
                    if (size_no > 0)
                    {
                        if (_frame_generator.HorizontalGrid[size_no - 1, 0].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 0].IsActive))
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 0);
                        }
                        if (_frame_generator.HorizontalGrid[size_no - 1, 1].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 1].IsActive))
                        {
                            if (rows > 1)
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 1) / 2.0;
                            }
                            else
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 1);
                            }
                        }

                    }
                    else
                    {
                        if (_frame_generator.HorizontalGrid[size_no, 0].IsActive)
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 0);
                        }
                        if (_frame_generator.HorizontalGrid[size_no, 1].IsActive)
                        {
                            if (rows > 1)
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 1) / 2.0;
                            }
                            else
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 1);
                            }
                        }
                    }
                }
                else if (_beam_no == 6)
                {
                    _point_2.Y += _frame_generator.RowOneTwoHeight;
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 0]);
                    _check_list.Add(_frame_generator.VerticalGrid[size_no , 1]);
                    if (size_no > 0)
                    {
                        if (_frame_generator.HorizontalGrid[size_no - 1, 0].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 0].IsActive))
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 0);
                        }
                        if (_frame_generator.HorizontalGrid[size_no - 1, 2].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 2].IsActive))
                        {
                            if (rows > 2)
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 2) / 2.0;
                            }
                            else
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 2);
                            }
                        }
                    }
                    else
                    {
                        if (_frame_generator.HorizontalGrid[size_no, 0].IsActive)
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 0);
                        }
                        if (_frame_generator.HorizontalGrid[size_no, 2].IsActive)
                        {
                            if (rows > 2)
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 2) / 2.0;
                            }
                            else
                            {
                                _point_2.Y -= _sub_get_local_tr_y_(size_no, 2);
                            }
                        }
                    }
                }
                else if (_beam_no == 7)
                {
                    // Beam 7 spans the whole column line. It is trimmed only by the bottom and top
                    // row members, by their full sizes.
                    _point_2.Y += _frame_generator.RowAllHeight;
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 0]);
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 1]);
                    _check_list.Add(_frame_generator.VerticalGrid[size_no, 2]);
                    if (size_no > 0)
                    {
                        if (_frame_generator.HorizontalGrid[size_no - 1, 0].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 0].IsActive))
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 0);
                        }
                        if (_frame_generator.HorizontalGrid[size_no - 1, 3].IsActive || (size_no != 3 && _frame_generator.HorizontalGrid[size_no, 3].IsActive))
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 3);
                        }
                    }
                    else
                    {
                        if (_frame_generator.HorizontalGrid[size_no, 0].IsActive)
                        {
                            _point_1.Y += _sub_get_local_tr_y_(size_no, 0);
                        }
                        if (_frame_generator.HorizontalGrid[size_no, 3].IsActive)
                        {
                            _point_2.Y -= _sub_get_local_tr_y_(size_no, 3);
                        }
                    }
                }
                //
                LabelSettings _beam_info = _frame_generator.Components[_check_list[0].Level];
                //
                if (size_no == 0)
                {
                    List<double> _check_list_size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_beam_info.Profile, _beam_info.Rotation);
                    //
                    _point_1.X += _check_list_size[3] / 2.0;
                    _point_2.X += _check_list_size[3] / 2.0;
                }
                else if (size_no == columns)
                {
                    List<double> _check_list_size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_beam_info.Profile, _beam_info.Rotation);
                    //
                    _point_1.X -= _check_list_size[3] / 2.0;
                    _point_2.X -= _check_list_size[3] / 2.0;
                }
                //

                create_beam_(_point_1, _point_2, _beam_info, _check_list);


            }
        }
        //--------------------
        /// <summary>
        /// つながる部材の部材情報の番号を揃える
        /// </summary>
        private void Set_level_()
        {
            // Repeats the segment grouping of Create_asm_global_ over the four row lines, then
            // that of Create_asm_ over the four column lines. For each joined beam it copies the
            // first segment's Level onto the others: mask 3 copies segment 1 to 2, mask 6 copies 0
            // to 1, and mask 7 copies 0 to 1 and 2. Single-segment beams (1, 2, 4) keep their own
            // Level.
            for (int _loop1 = 0; _loop1 < 4; ++_loop1)
            {
                int[] _columns = new int[3];
                if (_frame_generator.HorizontalGrid[0, _loop1].IsActive && _frame_generator.HorizontalGrid[1, _loop1].IsActive && _frame_generator.HorizontalGrid[2, _loop1].IsActive)
                {
                    _columns[0] = 7;
                    if (_loop1 == 1 || _loop1 == 2)
                    {
                        if (_frame_generator.HorizontalGrid[1, _loop1].IsReversed && _frame_generator.HorizontalGrid[1, _loop1].Source == FrameGenerator.SegmentKind.COLUMN)
                        {
                            _columns[0] = 4;
                            _columns[1] = 3;
                        }
                    }
                    if ((_loop1 == 1 || _loop1 == 2) && (_frame_generator.HorizontalGrid[2, _loop1].IsReversed && _frame_generator.HorizontalGrid[2, _loop1].Source == FrameGenerator.SegmentKind.COLUMN))
                    {
                        if (_columns[0] == 7)
                        {
                            _columns[0] = 6;
                            _columns[1] = 1;
                        }
                        else
                        {
                            _columns[1] = 2;
                            _columns[2] = 1;
                        }
                    }
                }
                else if (_frame_generator.HorizontalGrid[0, _loop1].IsActive && _frame_generator.HorizontalGrid[1, _loop1].IsActive)
                {
                    _columns[0] = 6;
                    if ((_loop1 == 1 || _loop1 == 2) && (_frame_generator.HorizontalGrid[1, _loop1].IsReversed && _frame_generator.HorizontalGrid[1, _loop1].Source == FrameGenerator.SegmentKind.COLUMN))
                    {
                        _columns[0] = 4;
                        _columns[1] = 2;
                    }
                }
                else if (_frame_generator.HorizontalGrid[0, _loop1].IsActive && _frame_generator.HorizontalGrid[2, _loop1].IsActive)
                {
                    _columns[0] = 4;
                    _columns[1] = 1;
                }
                else if (_frame_generator.HorizontalGrid[1, _loop1].IsActive && _frame_generator.HorizontalGrid[2, _loop1].IsActive)
                {
                    _columns[0] = 3;
                    if ((_loop1 == 1 || _loop1 == 2) && (_frame_generator.HorizontalGrid[2, _loop1].IsReversed && _frame_generator.HorizontalGrid[2, _loop1].Source == FrameGenerator.SegmentKind.COLUMN))
                    {
                        _columns[0] = 2;
                        _columns[1] = 1;
                    }
                }
                else if (_frame_generator.HorizontalGrid[0, _loop1].IsActive)
                {
                    _columns[0] = 4;
                }
                else if (_frame_generator.HorizontalGrid[1, _loop1].IsActive)
                {
                    _columns[0] = 2;
                }
                else if (_frame_generator.HorizontalGrid[2, _loop1].IsActive)
                {
                    _columns[0] = 1;
                }
                //
                foreach (var _beam_no in _columns)
                {
                    if (_beam_no == 0)
                        continue;

                    if (_beam_no == 3)
                    {
                        _frame_generator.HorizontalGrid[2, _loop1].Level = _frame_generator.HorizontalGrid[1, _loop1].Level;
                    }
                    else if (_beam_no == 6)
                    {
                        _frame_generator.HorizontalGrid[1, _loop1].Level = _frame_generator.HorizontalGrid[0, _loop1].Level;
                    }
                    else if (_beam_no == 7)
                    {
                        _frame_generator.HorizontalGrid[1, _loop1].Level = _frame_generator.HorizontalGrid[0, _loop1].Level;
                        _frame_generator.HorizontalGrid[2, _loop1].Level = _frame_generator.HorizontalGrid[0, _loop1].Level;
                    }
                }
            }
            //
            for (int _loop2 = 0; _loop2 < 4; ++_loop2)
            {
                // Column lines use Source ROW and the flag-below-the-break rule, matching
                // Create_asm_ exactly.
                int[] _columns = new int[3];
                if (_frame_generator.VerticalGrid[_loop2, 0].IsActive && _frame_generator.VerticalGrid[_loop2, 1].IsActive && _frame_generator.VerticalGrid[_loop2, 2].IsActive)
                {
                    _columns[0] = 7;
                    if (_loop2 == 1 || _loop2 == 2)
                    {
                        if (_frame_generator.VerticalGrid[_loop2, 0].IsReversed && _frame_generator.VerticalGrid[_loop2, 0].Source == FrameGenerator.SegmentKind.ROW)
                        {
                            _columns[0] = 4;
                            _columns[1] = 3;
                        }
                    }
                    if ((_loop2 == 1 || _loop2 == 2) && (_frame_generator.VerticalGrid[_loop2, 1].IsReversed && _frame_generator.VerticalGrid[_loop2, 1].Source == FrameGenerator.SegmentKind.ROW))
                    {
                        if (_columns[0] == 7)
                        {
                            _columns[0] = 6;
                            _columns[1] = 1;
                        }
                        else
                        {
                            _columns[1] = 2;
                            _columns[2] = 1;
                        }
                    }
                }
                else if (_frame_generator.VerticalGrid[_loop2, 0].IsActive && _frame_generator.VerticalGrid[_loop2, 1].IsActive)
                {
                    _columns[0] = 6;
                    if ((_loop2 == 1 || _loop2 == 2) && (_frame_generator.VerticalGrid[_loop2, 0].IsReversed && _frame_generator.VerticalGrid[_loop2, 0].Source == FrameGenerator.SegmentKind.ROW))
                    {
                        _columns[0] = 4;
                        _columns[1] = 2;
                    }
                }
                else if (_frame_generator.VerticalGrid[_loop2, 0].IsActive && _frame_generator.VerticalGrid[_loop2, 2].IsActive)
                {
                    _columns[0] = 4;
                    _columns[1] = 1;
                }
                else if (_frame_generator.VerticalGrid[_loop2, 1].IsActive && _frame_generator.VerticalGrid[_loop2, 2].IsActive)
                {
                    _columns[0] = 3;
                    if ((_loop2 == 1 || _loop2 == 2) && (_frame_generator.VerticalGrid[_loop2, 1].IsReversed && _frame_generator.VerticalGrid[_loop2, 1].Source == FrameGenerator.SegmentKind.ROW))
                    {
                        _columns[0] = 2;
                        _columns[1] = 1;
                    }
                }
                else if (_frame_generator.VerticalGrid[_loop2, 0].IsActive)
                {
                    _columns[0] = 4;
                }
                else if (_frame_generator.VerticalGrid[_loop2, 1].IsActive)
                {
                    _columns[0] = 2;
                }
                else if (_frame_generator.VerticalGrid[_loop2, 2].IsActive)
                {
                    _columns[0] = 1;
                }
                //
                foreach (var _beam_no in _columns)
                {
                    if (_beam_no == 0)
                        continue;

                    if (_beam_no == 3)
                    {
                        _frame_generator.VerticalGrid[_loop2, 2].Level = _frame_generator.VerticalGrid[_loop2, 1].Level;
                    }
                    else if (_beam_no == 6)
                    {
                        _frame_generator.VerticalGrid[_loop2, 1].Level = _frame_generator.VerticalGrid[_loop2, 0].Level;
                    }
                    else if (_beam_no == 7)
                    {
                        _frame_generator.VerticalGrid[_loop2, 1].Level = _frame_generator.VerticalGrid[_loop2, 0].Level;
                        _frame_generator.VerticalGrid[_loop2, 2].Level = _frame_generator.VerticalGrid[_loop2, 0].Level;
                    }
                }
            }
        }
        //--------------------
        /// <summary>
        /// 部材を作成
        /// </summary>
        /// <param name="start_point">始点</param>
        /// <param name="end_point">終点</param>
        /// <param name="beam_info">部材情報</param>
        /// <param name="check_list">チェックリスト</param>
        /// <returns>部材</returns>
        private Beam create_beam_(Point start_point, Point end_point, LabelSettings beam_info, List<BeamItem> check_list)
        {
            Beam _part = null;
            // A beam is made only when the two points differ under Point's != operator. Otherwise
            // null is returned and the check list keeps its null Beam.
            if (start_point != end_point)
            {
                LabelSettings _check_beam_info = beam_info;
                // A null settings entry falls back to Components[0].
                if (beam_info == null)
                {
                    _check_beam_info = _frame_generator.Components[0];
                }
                //
                _part = new Beam();
                //
                //はじめは接触面
                _part.StartPoint = new Point(start_point);
                _part.EndPoint = new Point(end_point);
                //
                _part.Class = _check_beam_info.Number;
                _part.Material.MaterialString = _check_beam_info.Material;
                _part.Name = _check_beam_info.Name;
                _part.PartNumber.Prefix = _check_beam_info.Prefix;
                _part.PartNumber.StartNumber = _check_beam_info.StartNumber;
                _part.Profile.ProfileString = _check_beam_info.Profile;
                // Position1 selects the depth: 0 is middle, 1 front and 2 behind. Any other value
                // leaves the depth the new Beam started with. Position2 always becomes the depth
                // offset.
                if ( _frame_generator.Position1 == 0 )
                {
                    _part.Position.Depth = Position.DepthEnum.MIDDLE;
                }
                else if (_frame_generator.Position1 == 1)
                {
                    _part.Position.Depth = Position.DepthEnum.FRONT;
                }
                else if (_frame_generator.Position1 == 2)
                {
                    _part.Position.Depth = Position.DepthEnum.BEHIND;
                }
                _part.Position.DepthOffset = _frame_generator.Position2;
                _part.Position.Rotation = _check_beam_info.Rotation;
                _part.Insert();
                // The Comment text is written under the _key_id_ user property after Insert.
                _part.SetUserProperty(CSPluginCaptions._key_id_, _check_beam_info.Comment);

                // Every segment in the check list receives the same Beam. This is how
                // Create_assembly_ and Sort_asm_global_ later see a joined beam several times
                // under one GUID, and how _sub_get_local_tr_y_ finds the member at a row line.
                foreach (var _check in check_list)
                {
                    _check.Beam = _part;
                }
            }
            return _part;
        }
        //--------------------
        /// <summary>
        /// ソート
        /// </summary>
        private void Sort_asm_global_()
        {
            // Moves and names each generated beam once, with GUIDs deduplicated as in
            // Create_assembly_. It uses the IsMarked and IsSelected flags that List_beam_info_
            // set. A joined beam takes the flags of the first FrameMembers entry that refers to
            // it.
            List<String> _asm_guid_check = new List<String>();
            foreach (var _global_info in _frame_generator.FrameMembers)
            {
                if ( _global_info.Beam == null )
                    continue;

                String _gud = _global_info.Beam.Identifier.GUID.ToString();

                if (_asm_guid_check.Contains(_gud))
                    continue;
                //
                _asm_guid_check.Add(_gud);

                // Members left unmarked matched a polygon edge in List_beam_info_. They get Plane
                // LEFT and are shifted by half their profile's index-3 dimension.
                if (!_global_info.IsMarked)
                {
                    _global_info.Beam.Position.Plane = Position.PlaneEnum.LEFT;

                    List<double> _size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_global_info.Beam.Profile.ProfileString, _global_info.Beam.Position.Rotation);
                    //倒しているかどうか
                    if (_global_info.IsSelected)
                    {
                        _asm_guid_check.Add(_gud);


                        // When IsSelected is set, start and end are swapped before the shift, and
                        // the shift goes +Y for horizontal members or −X for vertical ones.
                        Point _temporary_point = new Point(_global_info.Beam.StartPoint);

                        _global_info.Beam.StartPoint = _global_info.Beam.EndPoint;
                        _global_info.Beam.EndPoint = _temporary_point;

                        // A horizontal member is shifted in Y and a vertical one in X. With a depth
                        // of 40 the shift is 20 in either direction.
                        if (_global_info.IsHorizontal)
                        {
                            _global_info.Beam.StartPoint.Y += _size[3] / 2.0;
                            _global_info.Beam.EndPoint.Y += _size[3] / 2.0;
                        }
                        else
                        {
                            _global_info.Beam.StartPoint.X -= _size[3] / 2.0;
                            _global_info.Beam.EndPoint.X -= _size[3] / 2.0;
                        }

                    }
                    else
                    {
                        // Members without IsSelected keep their direction and shift the opposite
                        // way: −Y when horizontal, +X when vertical.
                        if (_global_info.IsHorizontal)
                        {
                            _global_info.Beam.StartPoint.Y -= _size[3] / 2.0;
                            _global_info.Beam.EndPoint.Y -= _size[3] / 2.0;
                        }
                        else
                        {
                            _global_info.Beam.StartPoint.X += _size[3] / 2.0;
                            _global_info.Beam.EndPoint.X += _size[3] / 2.0;
                        }
                    }

                    // A default name is given only when the beam has no name yet. Marked members
                    // get a different default and keep their geometry.
                    if (_global_info.Beam.Name == String.Empty)
                    {
                        _global_info.Beam.Name = "額縁_外上";
                    }

                    _global_info.Beam.Modify();

                }
                else
                {
                    if (_global_info.Beam.Name == String.Empty)
                    {
                        _global_info.Beam.Name = "額縁_外縦";
                    }
                    _global_info.Beam.Modify();
                }
            }
        }
        //--------------------
        /// <summary>
        /// 横方向の部材の高さを取得する。
        /// </summary>
        private double _sub_get_local_tr_y_(int process_num, int size_no)
        {
            bool _flg = true;
            if (process_num == 3)
            {
                process_num = 2;
                _flg = false;
            }

            double _size = 0;
            if (_frame_generator.HorizontalGrid[process_num, size_no].Beam != null)
            {
                _size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_frame_generator.HorizontalGrid[process_num, size_no].Beam.Profile.ProfileString, _frame_generator.HorizontalGrid[process_num, size_no].Beam.Position.Rotation)[3];
            }
            else if (_flg)
            {
                if (process_num - 1 > -1)
                {
                    if (_frame_generator.HorizontalGrid[process_num - 1, size_no].Beam != null)
                    {
                        _size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_frame_generator.HorizontalGrid[process_num - 1, size_no].Beam.Profile.ProfileString, _frame_generator.HorizontalGrid[process_num - 1, size_no].Beam.Position.Rotation)[3];
                    }
                }
            }

            return _size;
        }
        //--------------------
        /// <summary>
        /// 縦方向の部材の幅を取得する。
        /// </summary>
        private double _sub_get_local_tr_x_(int process_num, int size_no)
        {
            if (size_no == 3)
            {
                size_no = 2;
            }

            // The size comes from the component settings rather than inserted beams, so it does
            // not depend on vertical beams existing yet. It counts only when the vertical segment
            // at or just below the row line is active; otherwise 0 is returned.
            double _size = 0;
            int _check_libra_num = -1;

            //現在見ている部分に梁があるかどうか確認している
            bool _libra_00_flg = _frame_generator.VerticalGrid[process_num, size_no].IsActive;
            if (size_no - 1 > -1)
            {
                _libra_00_flg |= _frame_generator.VerticalGrid[process_num, size_no - 1].IsActive;
            }
            //
            for (int loop15 = size_no; loop15 < 3; ++loop15)
            {
                if (!_frame_generator.VerticalGrid[process_num, loop15].IsActive)
                    break;
                //
                if (_check_libra_num != -1)
                    break;
                //
                _check_libra_num = _frame_generator.VerticalGrid[process_num, loop15].Level;
            }
            //
            if (_check_libra_num == -1 && _libra_00_flg)
            {
                // If nothing was found but a neighbouring segment is active, the top run is
                // scanned downward to just above the row line. The lowest Level other than −1 met
                // before an inactive segment wins.
                for (int loop16 = 2; loop16 > size_no; --loop16)
                {
                    if (!_frame_generator.VerticalGrid[process_num, loop16].IsActive)
                        break;
                    if (_frame_generator.VerticalGrid[process_num, loop16].Level != -1)
                    {
                        _check_libra_num = _frame_generator.VerticalGrid[process_num, loop16].Level;
                    }
                }
            }
            //

            if (_libra_00_flg)
            {
                // With no usable Level, Components[0] supplies the size.
                if (_check_libra_num == -1)
                    _check_libra_num = 0;

                _size = CSGeneratewindowframeNetm054Form.ProfileCatalog.GetLibraryProfileDimensions(_frame_generator.Components[_check_libra_num].Profile, _frame_generator.Components[_check_libra_num].Rotation)[3];
            }

            return _size;
        }
        //--------------------
        /// <summary>
        /// 座標などを設定
        /// </summary>
        private void List_beam_info_()
        {
            // Lays every segment onto a lattice of 1000-unit cells that records only topology, not
            // real sizes. Horizontal segment [i, r] runs from (1000·i, 1000·r) to (1000·(i+1),
            // 1000·r). Vertical segment [c, j] runs from (1000·c, 1000·j) to (1000·c, 1000·(j+1)).
            // OffsetPoint is always the left or lower end, and BasePoint the other end.
            Point _p00 = new Point(0, 0, 0);
            Point _p10 = new Point(1000, 0, 0);
            Point _p20 = new Point(2000, 0, 0);
            Point _p30 = new Point(3000, 0, 0);
            Point _p01 = new Point(0, 1000, 0);
            Point _p11 = new Point(1000, 1000, 0);
            Point _p21 = new Point(2000, 1000, 0);
            Point _p31 = new Point(3000, 1000, 0);
            Point _p02 = new Point(0, 2000, 0);
            Point _p12 = new Point(1000, 2000, 0);
            Point _p22 = new Point(2000, 2000, 0);
            Point _p32 = new Point(3000, 2000, 0);
            Point _p03 = new Point(0, 3000, 0);
            Point _p13 = new Point(1000, 3000, 0);
            Point _p23 = new Point(2000, 3000, 0);
            Point _p33 = new Point(3000, 3000, 0);

            _frame_generator.HorizontalGrid[0, 0].OffsetPoint = new Point(_p00);
            _frame_generator.HorizontalGrid[0, 0].BasePoint = new Point(_p10);
            _frame_generator.HorizontalGrid[1, 0].OffsetPoint = new Point(_p10);
            _frame_generator.HorizontalGrid[1, 0].BasePoint = new Point(_p20);
            _frame_generator.HorizontalGrid[2, 0].OffsetPoint = new Point(_p20);
            _frame_generator.HorizontalGrid[2, 0].BasePoint = new Point(_p30);
            _frame_generator.HorizontalGrid[0, 1].OffsetPoint = new Point(_p01);
            _frame_generator.HorizontalGrid[0, 1].BasePoint = new Point(_p11);
            _frame_generator.HorizontalGrid[1, 1].OffsetPoint = new Point(_p11);
            _frame_generator.HorizontalGrid[1, 1].BasePoint = new Point(_p21);
            _frame_generator.HorizontalGrid[2, 1].OffsetPoint = new Point(_p21);
            _frame_generator.HorizontalGrid[2, 1].BasePoint = new Point(_p31);
            _frame_generator.HorizontalGrid[0, 2].OffsetPoint = new Point(_p02);
            _frame_generator.HorizontalGrid[0, 2].BasePoint = new Point(_p12);
            _frame_generator.HorizontalGrid[1, 2].OffsetPoint = new Point(_p12);
            _frame_generator.HorizontalGrid[1, 2].BasePoint = new Point(_p22);
            _frame_generator.HorizontalGrid[2, 2].OffsetPoint = new Point(_p22);
            _frame_generator.HorizontalGrid[2, 2].BasePoint = new Point(_p32);
            _frame_generator.HorizontalGrid[0, 3].OffsetPoint = new Point(_p03);
            _frame_generator.HorizontalGrid[0, 3].BasePoint = new Point(_p13);
            _frame_generator.HorizontalGrid[1, 3].OffsetPoint = new Point(_p13);
            _frame_generator.HorizontalGrid[1, 3].BasePoint = new Point(_p23);
            _frame_generator.HorizontalGrid[2, 3].OffsetPoint = new Point(_p23);
            _frame_generator.HorizontalGrid[2, 3].BasePoint = new Point(_p33);

            _frame_generator.VerticalGrid[0, 0].OffsetPoint = new Point(_p00);
            _frame_generator.VerticalGrid[0, 0].BasePoint = new Point(_p01);
            _frame_generator.VerticalGrid[0, 1].OffsetPoint = new Point(_p01);
            _frame_generator.VerticalGrid[0, 1].BasePoint = new Point(_p02);
            _frame_generator.VerticalGrid[0, 2].OffsetPoint = new Point(_p02);
            _frame_generator.VerticalGrid[0, 2].BasePoint = new Point(_p03);
            _frame_generator.VerticalGrid[1, 0].OffsetPoint = new Point(_p10);
            _frame_generator.VerticalGrid[1, 0].BasePoint = new Point(_p11);
            _frame_generator.VerticalGrid[1, 1].OffsetPoint = new Point(_p11);
            _frame_generator.VerticalGrid[1, 1].BasePoint = new Point(_p12);
            _frame_generator.VerticalGrid[1, 2].OffsetPoint = new Point(_p12);
            _frame_generator.VerticalGrid[1, 2].BasePoint = new Point(_p13);
            _frame_generator.VerticalGrid[2, 0].OffsetPoint = new Point(_p20);
            _frame_generator.VerticalGrid[2, 0].BasePoint = new Point(_p21);
            _frame_generator.VerticalGrid[2, 1].OffsetPoint = new Point(_p21);
            _frame_generator.VerticalGrid[2, 1].BasePoint = new Point(_p22);
            _frame_generator.VerticalGrid[2, 2].OffsetPoint = new Point(_p22);
            _frame_generator.VerticalGrid[2, 2].BasePoint = new Point(_p23);
            _frame_generator.VerticalGrid[3, 0].OffsetPoint = new Point(_p30);
            _frame_generator.VerticalGrid[3, 0].BasePoint = new Point(_p31);
            _frame_generator.VerticalGrid[3, 1].OffsetPoint = new Point(_p31);
            _frame_generator.VerticalGrid[3, 1].BasePoint = new Point(_p32);
            _frame_generator.VerticalGrid[3, 2].OffsetPoint = new Point(_p32);
            _frame_generator.VerticalGrid[3, 2].BasePoint = new Point(_p33);
            //
            List<LineSegment> _line_segment_check = new List<LineSegment>();
            // Only active segments go to the polygon builder, but every member is reset to
            // IsMarked true and IsSelected false. Anything not matched below keeps those values
            // and is left alone by Sort_asm_global_.
            foreach (var _no_libra_info in _frame_generator.FrameMembers)
            {
                if (_no_libra_info.IsActive)
                {
                    _line_segment_check.Add(new LineSegment(new Point(_no_libra_info.OffsetPoint), _no_libra_info.BasePoint));
                }
                _no_libra_info.IsMarked = true;
                _no_libra_info.IsSelected = false;
            }
            //
            List<Polygon> _polygon_list = new List<Polygon>();
            //
            CreatePolygons _build_up_polygon = new CreatePolygons();
            // Each polygon returned here is walked edge by edge, with the last point joined back
            // to the first.
            _build_up_polygon.Create(_line_segment_check, ref _polygon_list);
            //
            foreach (var _polygon in _polygon_list)
            {
                Boolean _counter_clock_wise = _counter_clock_wise_(_polygon);
                //
                for (int _loop13 = 0; _loop13 < _polygon.Points.Count; ++_loop13)
                {
                    int _loop_temporary = _loop13 + 1;
                    if (_loop_temporary >= _polygon.Points.Count)
                    {
                        _loop_temporary = 0;
                    }
                    //                    
                    Point _point_1 = _polygon.Points[_loop13] as Point;
                    Point _point_2 = _polygon.Points[_loop_temporary] as Point;
                    //
                    foreach (var _no_libra_info in _frame_generator.FrameMembers)
                    {
                        // An edge matches a member when its endpoints equal OffsetPoint and
                        // BasePoint in either order, and the match clears IsMarked. IsSelected is
                        // true when _counter_clock_wise_ is true and the edge runs Offset→Base, or
                        // when it is false and the edge runs Base→Offset.
                        bool _detect_flag = Geo.CompareTwoPoints3D( _point_1 , _no_libra_info.OffsetPoint ) && Geo.CompareTwoPoints3D( _point_2 , _no_libra_info.BasePoint  )   ;

                        bool _detect_flag2 = Geo.CompareTwoPoints3D( _point_1 , _no_libra_info.BasePoint ) && Geo.CompareTwoPoints3D( _point_2 , _no_libra_info.OffsetPoint ) ;
                        //
                        if (!_detect_flag && !_detect_flag2)
                            continue;
                        //
                        _no_libra_info.IsMarked = false;
                        if (_counter_clock_wise)
                        {
                            _no_libra_info.IsSelected = _detect_flag;
                        }
                        else {
                            _no_libra_info.IsSelected = _detect_flag2;
                        }
                        // Only the first matching member is updated for each edge. A segment
                        // shared by two polygons is matched again from the second one and keeps
                        // that polygon's result.
                        break;
                    }
                }
            }
        }
        //--------------------
        /// <summary>
        /// ポリゴン計算
        /// </summary>
        /// <param name="polyline">ポリラインデータ</param>
        /// <returns>計算結果</returns>
        private Boolean _counter_clock_wise_(Polygon polyline)
        {
            // Sums (x2 − x1)·(y2 + y1) over every edge, wrapping from the last point to the first,
            // and returns whether the sum is above zero. For (0,0), (0,1000), (1000,1000),
            // (1000,0) — a loop that turns clockwise with X right and Y up — only the top edge
            // counts: 1000·2000 = 2,000,000, so the result is true. The reverse order gives
            // −2,000,000 and false. An empty polygon gives 0 and false.
            int _loop_max = polyline.Points.Count;
            int _loop_num = 0;
            double _division = 0.0;

            while (_loop_num < _loop_max)
            {
                int _loop_num_plus = _loop_num + 1;
                if (_loop_num_plus >= _loop_max)
                {
                    _loop_num_plus = 0;
                }

                Point _point_1 = new Point();
                Point _point_2 = new Point();
                _point_1 = polyline.Points[_loop_num] as Point;
                _point_2 = polyline.Points[_loop_num_plus] as Point;

                _division = _division + (_point_2.X - _point_1.X) * (_point_2.Y + _point_1.Y);

                _loop_num++;
            }
            return Compare.GT(_division, 0);
        }
    }
}
