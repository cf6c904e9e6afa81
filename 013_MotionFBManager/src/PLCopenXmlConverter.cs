/*
 * Turns one StationGroup into a PLCopen XML project file that holds a single program POU. Execute
 * builds the project skeleton, asks ToPouTag for the POU and writes the project with
 * project.ToXml. ToPouTag first declares the interface: one external variable per wired terminal
 * and one local instance per station. It then walks the stations again, sorting each station's
 * terminals into input, in-out and output lists. LD stations go to ConvertFromLD, which appends
 * laid-out graphical objects to a shared FBD list, and ST stations go to ConvertFromST, which
 * appends call text to a shared buffer. The layout cursor, the localId counter and the execution
 * order counter are passed by ref, so placement and numbering continue from one station to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PLCopenXml;
using LibraryRegistrationInfo;
using MotionFBManager.Properties;

namespace MotionFBManager
{
    // PLCopen XML 生成トランスレータ
    internal class PLCopenXmlConverter
    {
        // ExecuteメソッドはConvertメソッドでのキックオフメソッド
        //   １グループで１つのワークシートに記述する
        internal Boolean Execute(string path,StationGroup group, string fontFamily)
        {
            // The header elements are only created here; only the types section is filled from the
            // group.
            project prj = new project();
            prj.fileHeader = new fileHeader();
            prj.contentHeader = new contentHeader();
            
            // ワークシート（ファンクションブロック）はここで作る
            types types = new types();
            // An empty dataTypes element is still attached, since nothing in this converter
            // defines user data types.
            types.dataTypes = new dataTypes();
            pous pous = new pous();
            // ToPouTag builds the whole POU, both interface and body, and that POU becomes the
            // only entry in pous.
            pou pou = ToPouTag(group,fontFamily);

            pous.pou = pou;
            types.pous = pous;
            prj.types = types;

            // Execute returns whatever ToXml reports for writing to path; no other step here can
            // return false.
            Boolean retStatus = prj.ToXml(path);

            return retStatus;
        }
        // <project>
        //   <fileHeader />
        //   <contentHeader />
        //   <types>
        //     <dataTypes />
        //     <pous>
        //       <pou>
        //         <interface>
        //           <externalVars><variable /></externalVars>
        //           <localVars><variable /></localVars>
        //         </interface>
        //         <body>
        //           <FBD><fbdObjects /></FBD> または <ST />
        //         </body>
        //       </pou>
        //     </pous>
        //   </types>
        // </project>
        internal PLCopenXml.pou ToPouTag(StationGroup group, string fontFamily)
        {
            // The POU takes the group's DstPouName, which comes from the group's first station,
            // and is always declared as a program.
            pou pou = new pou();
            pou.name = group.DstPouName;
            pou.pouType = "program";

            // interfaceはワークシート内共有変数の管理
            PLCopenXml.interfaceTag outerinterTAG = new interfaceTag();
            PLCopenXml.externalVars externals = new externalVars();
            PLCopenXml.localVars locals = new localVars();
            // Tracks the external names already declared, so terminals bound to the same
            // FBParameterName share one declaration, whether they are in the same station or in
            // different ones. The first terminal's data type and comment are the ones kept.
            HashSet<string> externalNames = new HashSet<string>();

            // First pass over the stations: it builds only the interface, and the second pass
            // below builds the body.
            foreach (Station station in group)
            {
                foreach (Terminal terminal in station.Terminals)
                {
                    // 引数に使っていない端子はスキップ
                    if (string.IsNullOrEmpty(terminal.DataType)) continue;

                    // Every wired terminal adds an external entry, unless an entry with the same
                    // name was added earlier.
                    if (!externalNames.Add(terminal.FBParameterName)) continue;
                    variable varTAG = new variable();
                    varTAG.name = terminal.FBParameterName;
                    varTAG.type = new List<typeTag>();
                    // CreateDataTypeTag matches the type name without regard to case and falls
                    // back to INT for names it does not know.
                    varTAG.type.Add(CreateDataTypeTag(terminal.DataType));
                    
                    // documentationはインライン文章
                    if (terminal.Comment.Length > 0)
                    {
                        documentation tmpDoc;
                        //テキスト→HTML形式の入れ子でコメントを記述
                        tmpDoc = new documentation();
                        PLCopenXml.HTMLHtmlElement html = new PLCopenXml.HTMLHtmlElement();
                        PLCopenXml.HTMLParagraphElement tmpTag = new PLCopenXml.HTMLParagraphElement();
                        // The comment is XML-escaped before it goes into the paragraph, so
                        // characters such as < or & become entities; the trailing <br/> is added
                        // after escaping and stays markup.
                        tmpTag.InnerXML = String.Format("{0}<br/>", System.Security.SecurityElement.Escape(terminal.Comment));
                        html.Add(tmpTag);
                        tmpDoc.html = html;
                        varTAG.documentation = tmpDoc;
                    }
                    externals.variableList.Add(varTAG);
                }
                {
                    // ローカル変数定義をここで作る
                    //   外部変数とローカル変数は分けて作る
                    PLCopenXml.derived derived = new derived();
                    // Every station adds one local of its FB type, named by its instance name,
                    // whatever its terminals are. Unlike externals these are not de-duplicated, so
                    // two stations with the same instance name give two locals.
                    derived.name = station.FBName;
                    PLCopenXml.variable varTAG = new variable();
                    varTAG.name = station.FBInstanceName;
                    varTAG.type = new List<typeTag>();
                    varTAG.type.Add(derived);
                    locals.variableList.Add(varTAG);
                }
            }
            
            // External variables are added before local ones, and they appear in that order in the
            // interface.
            outerinterTAG.varsList.Add(externals);
            outerinterTAG.varsList.Add(locals);

            //----------ここから本体定義
            PLCopenXml.body bodyTAG = new body();
            {
                // Shared by every LD station of the group: each ConvertFromLD call appends that
                // station's objects here.
                PLCopenXml.fbdObjects fbdObjListPOU = new fbdObjects();
                // The layout cursor and both counters start at 10, 1 and 1, and ConvertFromLD
                // advances them through ref. Each LD block is therefore placed below the previous
                // one, and its ids continue the sequence.
                decimal StartPositionY = 10;
                ulong localId = 1;
                ulong executionOrderId = 1;

                // Collects the ST text of every ST station in group order; all of it becomes the
                // inner XML of one div.
                System.Text.StringBuilder _SbSTBODY = new System.Text.StringBuilder();

                foreach (Station station in group)
                {
                    // A terminal whose BlockType is none of VIN, VINOUT or VOUT matches no case in
                    // the switch and is left out of both LD and ST output, though it may still be
                    // among the externals declared above.
                    Terminals inTerminalsInfo = new Terminals();
                    Terminals inoutTerminalsInfo = new Terminals();
                    Terminals outTerminalsInfo = new Terminals();

                    foreach (Terminal terminal in station.Terminals)
                    {
                        // ブロック種別ごとに端子を振り分ける
                        switch (terminal.BlockType)
                        {
                            case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.VIN:
                                inTerminalsInfo.Add(terminal);
                                break;
                            case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.VINOUT:
                                inoutTerminalsInfo.Add(terminal);
                                break;
                            case LibraryRegistrationInfo.Terminal.AdeVariableBlockType.VOUT:
                                outTerminalsInfo.Add(terminal);
                                break;
                        }
                    }

                    // The choice is made per station here. In a group that mixes LD and ST
                    // stations, each station adds its own objects or text, and the body below
                    // gets both worksheets.
                    if (station.IsLD)
                    {
                        // Station order in the group fixes the vertical order of the blocks and
                        // the range of ids each block gets.
                        ConvertFromLD(fbdObjListPOU
                                        , station
                                        , inTerminalsInfo
                                        , inoutTerminalsInfo
                                        , outTerminalsInfo
                                        , fontFamily
                                        , ref StartPositionY
                                        , ref localId
                                        , ref executionOrderId);
                    }
                    else if (station.IsST)
                    {
                        // ST stations neither move the layout cursor nor use ids. A station that
                        // is neither LD nor ST adds nothing to the body but keeps its interface
                        // entries.
                        ConvertFromST(_SbSTBODY
                                   , station
                                   , inTerminalsInfo
                                   , inoutTerminalsInfo
                                   , outTerminalsInfo);
                    }
                }

                PLCopenXml.FBD fbdTAG = new FBD();
                {
                    // For an empty group both IsLD and IsST are true. It gets an empty FBD sheet
                    // only.
                    if (group.IsLD || group.Exists(s => s.IsLD))
                    {
                        // All LD objects of the group go into this one FBD sheet, in the order in
                        // which they were appended.
                        fbdTAG.fbdObjects = fbdObjListPOU;
                        bodyTAG.codeWorkSheet.Add(fbdTAG);
                    }
                    if (group.Exists(s => s.IsST))
                    {
                        PLCopenXml.ST STTAG = new PLCopenXml.ST();
                        PLCopenXml.HTMLHtmlElement htmltag = new PLCopenXml.HTMLHtmlElement();
                        PLCopenXml.HTMLDivElement htmlDivTag = new PLCopenXml.HTMLDivElement();
                        // The ST sheet is named after the POU. _SbSTBODY already holds <br/>
                        // markup, so it is set as inner XML rather than escaped.
                        htmlDivTag.wsName = group.DstPouName;
                        htmlDivTag.InnerXML = _SbSTBODY.ToString();
                        htmltag.Add(htmlDivTag);
                        STTAG.html = htmltag;
                        bodyTAG.codeWorkSheet.Add(STTAG);
                    }

                    pou.interfaceTag = outerinterTAG;
                    pou.body = bodyTAG;
                    return pou;
                }
            }
        }

        /// <summary>
        /// Writes one call with named arguments, then one assignment per output. Terminals with no
        /// data type are left out.
        /// </summary>
        private void ConvertFromST(StringBuilder sbDiv, Station station, Terminals inTerminals, Terminals inoutTerminals, Terminals outTerminals)
        {
            // Example: instance FB1 with input A bound to X, in-out B bound to Y and output C
            // bound to Z produces four lines: "FB1(<br/>", then "\tA := X,<br/>\tB := Y);", then
            // "<br/>", then "Z := FB1.C;<br/>".
            sbDiv.AppendFormat("{0}(", station.FBInstanceName);
            sbDiv.AppendLine("<br/>");
            // delimit stays empty until the first argument is written, so a comma goes only
            // between arguments, including across the input and in-out loops. With no typed
            // arguments, the call is just "FB1(<br/>" followed by ");".
            string delimit = "";
            foreach (var inTerminal in inTerminals)
            {
                if (string.IsNullOrEmpty(inTerminal.DataType)) continue;
                sbDiv.Append(delimit);
                sbDiv.AppendFormat("\t{0} := {1}", inTerminal.TerminalName, inTerminal.FBParameterName);
                delimit = ",<br/>";
            }
            foreach (var inoutTemrinal in inoutTerminals)
            {
                if (string.IsNullOrEmpty(inoutTemrinal.DataType)) continue;
                sbDiv.Append(delimit);
                sbDiv.AppendFormat("\t{0} := {1}", inoutTemrinal.TerminalName, inoutTemrinal.FBParameterName);
                delimit = ",<br/>";
            }
            // Inputs and in-outs are the only call arguments; outputs are read back after the
            // call, one assignment per output.
            sbDiv.Append(");");
            sbDiv.AppendLine();
            sbDiv.AppendLine("<br/>");
            foreach (var outTemrinal in outTerminals)
            {
                if (string.IsNullOrEmpty(outTemrinal.DataType)) continue;
                // Terminal and parameter names go into the text exactly as they are.
                sbDiv.AppendFormat("{0} := {1}.{2};", outTemrinal.FBParameterName, station.FBInstanceName, outTemrinal.TerminalName);
                sbDiv.AppendLine("<br/>");
            }
        }

        /// <summary>
        /// Lays out one station as an FBD block with its variables and comments, appends them to
        /// fbdObjListPOU, and moves StartPositionY below the block for the next station. Columns
        /// are derived from text widths, and rows are 4 units apart. Each variable's y plus 1
        /// equals the block's y plus the relative y of its pin, so every wire is horizontal.
        /// </summary>
        private void ConvertFromLD(
             fbdObjects fbdObjListPOU
            , Station station
            , Terminals inTerminals
            , Terminals inoutTerminals
            , Terminals outTerminals
            , string fontFamily
            , ref decimal StartPositionY
            , ref ulong localId
            , ref ulong executionOrderId
        )
        {
            // 左から 入力コメント → 入力変数 → ブロック → 出力変数 → 出力コメント の順に並べる
            decimal fbTerminalCommentPositionX = 10;
            // The left column fits the widest input or in-out comment. Example: a comment of five
            // ASCII characters is 10 wide, so the parameter variables start at x = 10 + 10 + 2 =
            // 22.
            decimal fbTerminalCommentWidth = this.CalcMaxWidthOfFbTerminalComment(inTerminals, inoutTerminals);
            decimal fbParametersInputPositionX = fbTerminalCommentPositionX + fbTerminalCommentWidth + 2;

            decimal fbParameterWidth = this.CalcMaxWidthOfFbParameter(inTerminals, inoutTerminals);
            // The block's x lies 2 units right of the widest input-side parameter name, and
            // CreateInVariable right-aligns each input variable to end 2 units left of this x.
            decimal fbParametersInputTerminalPositionX = fbParametersInputPositionX + fbParameterWidth + 2;

            // The width is the widest input-side terminal name plus the widest output-side one
            // plus 4. The height is 4 plus 4 per row, where the rows are max(inputs, outputs) plus
            // the in-outs.
            decimal fbWidth = this.CalcFBWidth(inTerminals, inoutTerminals, outTerminals);
            decimal fbHeight = this.CalcFBHeight(inTerminals, inoutTerminals, outTerminals);

            decimal fbParametersOutputTerminalPositionX = fbParametersInputTerminalPositionX + fbWidth + 2;
            // In-outs are measured on the output side too, because each in-out also gets an output
            // variable on the right.
            decimal fbParametersOutputTerminalWidth = this.CalcMaxWidthOfFbParameter(outTerminals, inoutTerminals);
            decimal fbOutputTerminalCommentPositionX = fbParametersOutputTerminalPositionX + fbParametersOutputTerminalWidth + 2;

            // Relative y of the first in-out pin inside the block: 4 + 4 * max(inputs, outputs),
            // which is the row just after the input and output rows.
            decimal fbInOutTerminalFBPositionY = this.CalcInoutTerminalFBStartPositionY(inTerminals, outTerminals);
            // Absolute counterpart: StartPositionY + 4 + 4 * max(inputs, outputs). In-out
            // variables and their comments sit 1 above it, so their connection point at relative y
            // 1 meets the pin.
            decimal fbInOutParameterFBPositionY = this.CalcInoutFbParameterStartPositionY(inTerminals, outTerminals, StartPositionY);


            fbdObjects _LocalFbdObjs = new fbdObjects();
            PLCopenXml.block blockTAG = new block();
            PLCopenXml.inputVariables inputVariables = new inputVariables();
            PLCopenXml.inOutVariables inOutVariables = new inOutVariables();
            PLCopenXml.outputVariables outputVariables = new outputVariables();
            PLCopenXml.position blockPosition = new position();
            blockPosition.x = fbParametersInputTerminalPositionX;
            blockPosition.y = StartPositionY;
            blockTAG.width = fbWidth;
            blockTAG.height = fbHeight;
            blockTAG.typeName = station.FBName;
            blockTAG.instanceName = station.FBInstanceName;
            // The block takes the first id used by this station, and every object created
            // afterwards gets a higher id.
            blockTAG.localId = localId++;

            blockTAG.position = blockPosition;
            _LocalFbdObjs.Add(blockTAG);
            // Worked example with StartPositionY 10, two inputs, one output and one in-out. The
            // block spans y 10 to 26, with height 4 + 4 * 3. The inputs sit at 13 and 17 and
            // connect at 14 and 18, matching pins at relative 4 and 8. The output at 13 meets
            // relative 4. The in-out variables sit at 21 and meet relative 12 at 22. The next
            // station starts at 29.
            decimal inputVariablesPositionY = StartPositionY + 3;
            decimal inputVariablesRelPositionY = 4;

            foreach (Terminal term in inTerminals)
            {
                PLCopenXml.inVariable inVarTAG = new inVariable();
                // An untyped terminal gets no variable object. It still gets a pin on the block
                // below, with a connection that has no reference, so the block's pin rows stay in
                // step.
                if (!string.IsNullOrEmpty(term.DataType))
                {
                    // 変数とconnectionPointOut
                    inVarTAG = CreateInVariable(station, fbParametersInputTerminalPositionX, ref localId, _LocalFbdObjs, inputVariablesPositionY, term);
                }

                // Advanced for every terminal, typed or not, so each row keeps its slot.
                inputVariablesPositionY += 4;
                // 変数そのものとconnectionPointIn
                inputVariablesRelPositionY = CreateInputVariables(inputVariables, inputVariablesRelPositionY, term, inVarTAG);
            }

            decimal outVariablesPositionY = StartPositionY + 3;
            decimal outVariablesRelPositionY = 4;
            foreach (Terminal term in outTerminals)
            {
                if (!string.IsNullOrEmpty(term.DataType))
                {
                    // 変数とconnectionPointIn
                    CreateOutVariable(station, fbParametersOutputTerminalPositionX, ref localId, blockTAG, _LocalFbdObjs, outVariablesPositionY, term);
                }
                outVariablesPositionY += 4;

                // 変数そのものとconnectionPointOut
                CreateOutputVariables(outputVariables, ref outVariablesRelPositionY, term);
            }

            // In-out rows restart below the input and output rows, and both in-out variables of a
            // terminal, left and right, share the same row.
            inputVariablesPositionY = fbInOutParameterFBPositionY - 1;
            decimal inoutVariablesRelPositionY = fbInOutTerminalFBPositionY;
            foreach (Terminal term in inoutTerminals)
            {
                PLCopenXml.inVariable inVarTAG = new inVariable();
                if (!string.IsNullOrEmpty(term.DataType))
                {
                    // 入力側を作る
                    inVarTAG = this.CreateInVariable(station, fbParametersInputTerminalPositionX, ref localId, _LocalFbdObjs, inputVariablesPositionY, term);
                    // 出力側を作る
                    this.CreateOutVariable(station, fbParametersOutputTerminalPositionX, ref localId, blockTAG,
                        _LocalFbdObjs, inputVariablesPositionY, term);
                }

                inputVariablesPositionY += 4;

                // 変数そのものとconnectionPointOut
                CreateInOutVariables(inOutVariables, ref inoutVariablesRelPositionY, term, inVarTAG);
            }

            // Numbering covers only this station's objects, and executionOrderId carries on from
            // the previous LD station.
            this.NumberingExecutionOrderId(_LocalFbdObjs, ref executionOrderId);

            decimal commentPositionY = StartPositionY + 3;
            foreach (Terminal term in inTerminals)
            {
                // Comments take localIds after all of the station's variables, and only terminals
                // with a non-empty comment use one.
                CreateCommentTagInBodyTag(_LocalFbdObjs, fbTerminalCommentPositionX, commentPositionY, term, fontFamily, ref localId);
                commentPositionY += 4;
            }
            commentPositionY = fbInOutParameterFBPositionY - 1;
            foreach (Terminal term in inoutTerminals)
            {
                // Each in-out comment appears twice, once here to the left of its input variable
                // and once below to the right of its output variable.
                CreateCommentTagInBodyTag(_LocalFbdObjs, fbTerminalCommentPositionX, commentPositionY, term, fontFamily, ref localId);
                commentPositionY += 4;
            }
            commentPositionY = fbInOutParameterFBPositionY - 1;
            foreach (Terminal term in inoutTerminals)
            {
                CreateCommentTagInBodyTag(_LocalFbdObjs, fbOutputTerminalCommentPositionX, commentPositionY, term, fontFamily, ref localId);
                commentPositionY += 4;
            }
            commentPositionY = StartPositionY + 3;
            foreach (Terminal term in outTerminals)
            {
                CreateCommentTagInBodyTag(_LocalFbdObjs, fbOutputTerminalCommentPositionX, commentPositionY, term, fontFamily, ref localId);
                commentPositionY += 4;
            }

            blockTAG.inputVariables = inputVariables;
            blockTAG.inOutVariables = inOutVariables;
            blockTAG.outputVariables = outputVariables;

            // ファンクションブロックの挿入位置を更新
            StartPositionY = inputVariablesPositionY + 4;

            // Objects are built in a local list and added at the end, so the numbering above sees
            // only this station's objects.
            fbdObjListPOU.AddRange(_LocalFbdObjs);
        }

        /// <summary>
        /// Numbers in three passes, so all input variables come first, then the block, then the
        /// output variables, whatever their order in the list. Objects of other types, such as
        /// comments, get no number. Example: starting at 1 with two inputs and one output, the
        /// inputs get 1 and 2, the block 3 and the output 4, and the counter leaves at 5.
        /// </summary>
        private void NumberingExecutionOrderId(fbdObjects fbdObjList, ref ulong executionOrderId)
        {
            foreach (var fbdTag in fbdObjList)
            {
                PLCopenXml.inVariable inVarTAG = fbdTag as PLCopenXml.inVariable;
                if (inVarTAG != null)
                {
                    inVarTAG.executionOrderId = executionOrderId;
                    executionOrderId++;
                }
            }
            foreach (var fbdTag in fbdObjList)
            {
                PLCopenXml.block blockTAG = fbdTag as PLCopenXml.block;
                if (blockTAG != null)
                {
                    blockTAG.executionOrderId = executionOrderId;
                    executionOrderId++;
                }
            }
            foreach (PLCopenXml.fbdObject fbdTag in fbdObjList)
            {
                PLCopenXml.outVariable outVarTAG = fbdTag as PLCopenXml.outVariable;
                if (outVarTAG != null)
                {
                    outVarTAG.executionOrderId = executionOrderId;
                    executionOrderId++;
                }
            }
        }

        /// <summary>
        /// Adds the block's in-out pin. Its input point is 2 units left of the block at the given
        /// relative y and is linked to the in-out's input variable when the terminal is typed; the
        /// relative y is then advanced by 4.
        /// </summary>
        private void CreateInOutVariables(inOutVariables inOutVariables, ref decimal inputVariablesRelPositionY, Terminal term, inVariable inVarTAG)
        {
            PLCopenXml.variableInOut inOutVariable = new variableInOut();
            inOutVariable.formalParameter = term.TerminalName;
            PLCopenXml.connectionPointIn inOutVariableConnectionPointIn = new connectionPointIn();

            PLCopenXml.relPosition inOutVariablesRelPosition = new relPosition();
            inOutVariablesRelPosition.x = -2;
            inOutVariablesRelPosition.y = inputVariablesRelPositionY;
            inOutVariableConnectionPointIn.relPosition = inOutVariablesRelPosition;

            PLCopenXml.connection inOutVariablesConnection = new connection();
            // 接続する変数がない端子にはrefLocalIdを入れない
            if (!string.IsNullOrEmpty(term.DataType))
            {
                inOutVariablesConnection.refLocalId = inVarTAG.localId;
            }
            inOutVariableConnectionPointIn.connection = inOutVariablesConnection;
            inOutVariable.connectionPointIn = inOutVariableConnectionPointIn;
            inputVariablesRelPositionY += 4;

            PLCopenXml.connectionPointOut connectionPointOutTAG = new connectionPointOut();
            PLCopenXml.relPosition outVar2relPosition = new relPosition();
            outVar2relPosition.x = 0;
            outVar2relPosition.y = 1;
            connectionPointOutTAG.relPosition = outVar2relPosition;
            inOutVariable.connectionPointOut = connectionPointOutTAG;

            inOutVariables.variableList.Add(inOutVariable);
        }

        /// <summary>
        /// Adds the block's output pin at relative x 39 and the current relative y, then advances
        /// that y by 4. No connection is set here, because the output variable links back to the
        /// block instead.
        /// </summary>
        private void CreateOutputVariables(outputVariables outputVariables, ref decimal outVariablesRelPositionY, Terminal term)
        {
            PLCopenXml.variableOut outVariable = new variableOut();
            outVariable.formalParameter = term.TerminalName;
            PLCopenXml.connectionPointOut outVariableConnectionPointOut = new connectionPointOut();

            PLCopenXml.relPosition outVariablesRelPosition = new relPosition();
            outVariablesRelPosition.x = 39;
            outVariablesRelPosition.y = outVariablesRelPositionY;
            outVariableConnectionPointOut.relPosition = outVariablesRelPosition;
            outVariable.connectionPointOut = outVariableConnectionPointOut;
            outputVariables.variableList.Add(outVariable);

            outVariablesRelPositionY += 4;
        }

        private void CreateCommentTagInBodyTag(fbdObjects commentList, decimal fbTerminalCommentPositionX, decimal inVariablePositionY, Terminal term, string fontFamily, ref ulong localId)
        {
            if (term.Comment.Length == 0)
            {
                //空文だった場合には、コメントが無いのでスキップ
                return;
            }

            // A localId is used up only when a comment is actually created.
            comment _comment = new comment() { localId = localId++ };
            // The width is measured on the full comment, before truncation, with the same measure
            // ConvertFromLD uses for the comment column.
            _comment.width = this.CalcCommentWidth(term.Comment);
            _comment.height = 3;
            _comment.position = new position() { x = fbTerminalCommentPositionX, y = inVariablePositionY };
            // Comments longer than the TerminalCommentTruncationLength setting are cut to that
            // many characters; the setting is cast to Int32 for Substring.
            long tmpInt = Settings.Default.TerminalCommentTruncationLength;
            string termComment = string.Empty;
            if (term.Comment.Length > tmpInt)
            {
                termComment = term.Comment.Substring(0, (Int32)tmpInt);
            }
            else
            {
                termComment = term.Comment;
            }
            PLCopenXml.content sourceContentTAG = new content();
            {
                HTMLHtmlElement htmltag = new HTMLHtmlElement();
                {
                    HTMLParagraphElement tmpParagraphTag = new HTMLParagraphElement();
                    {
                        tmpParagraphTag.InnerXML = string.Format("{0}<br/>", termComment);
                        tmpParagraphTag.style = string.Format("color:#000000;background:#FFFFFF;font-weight:normal;font-style:normal;normal;font-family:{0};width:0px; height:299px",fontFamily);
                    }
                    htmltag.Add(tmpParagraphTag);
                }
                sourceContentTAG.html = htmltag;
            }
            _comment.content = sourceContentTAG;
            commentList.Add(_comment);
        }

        /// <summary>
        /// Returns commentPositionY + 4 + 4 * max(inputs, outputs). Example: 10 with 3 inputs and 1
        /// output gives 26.
        /// </summary>
        private decimal CalcInoutFbParameterStartPositionY(Terminals inTerminals, Terminals outTerminals, decimal commentPositionY)
        {
            decimal fbPositionY = commentPositionY + 4;
            if (inTerminals.Count > outTerminals.Count)
            {
                fbPositionY += inTerminals.Count * 4;
            }
            else
            {
                fbPositionY += outTerminals.Count * 4;
            }
            return fbPositionY;
        }

        /// <summary>
        /// Creates an input variable sized to its parameter name, with its output point at its
        /// right edge one unit down. It is added to the list and returned, so the caller can link
        /// the block pin to its localId.
        /// </summary>
        private inVariable CreateInVariable(Station station, decimal fbPositionX, ref ulong localId, fbdObjects inVariableList, decimal inVariablePositionY, Terminal term)
        {
            decimal inVariableWidth = CalcFbParameterWidth(term.FBParameterName);
            PLCopenXml.inVariable inVarTAG = new inVariable();
            inVarTAG.width = inVariableWidth;
            inVarTAG.height = 2;
            inVarTAG.localId = localId++;

            PLCopenXml.position inVariablePosition = new position();

            // Right-aligns the variable to end 2 units left of the block. Example: a block at x 40
            // and a parameter width of 12 put the variable at x 26, ending at 38.
            inVariablePosition.x = fbPositionX - inVariableWidth - 2;
            inVariablePosition.y = inVariablePositionY;
            inVarTAG.position = inVariablePosition;

            PLCopenXml.connectionPointOut connectionPointOutTAG = new connectionPointOut();
            PLCopenXml.relPosition outVariabelRelPosition = new relPosition();

            outVariabelRelPosition.x = inVariableWidth;
            outVariabelRelPosition.y = 1;
            connectionPointOutTAG.relPosition = outVariabelRelPosition;

            inVarTAG.connectionPointOut = connectionPointOutTAG;
            //expression
            //<expression executionOrderId="1">In_Net1RcvData1</expression>
            PLCopenXml.connection connectionTAG = new connection();
            connectionTAG.formalParameter = term.TerminalName;
            connectionTAG.refLocalId = inVarTAG.localId;

            connectionPointOutTAG.connection = connectionTAG;

            PLCopenXml.expression expressionTAG = new expression();
            // The expression text is the parameter name, the same name ToPouTag declares as an
            // external variable.
            expressionTAG.InnerText = term.FBParameterName;
            inVarTAG.expression = expressionTAG;

            inVariableList.Add(inVarTAG);
            return inVarTAG;
        }

        /// <summary>
        /// Adds the block's input pin 2 units left of the block at the given relative y. A typed
        /// terminal's connection refers to inVarTAG's localId, and an untyped one's connection is
        /// left without a reference. Returns the relative y advanced by 4.
        /// </summary>
        private decimal CreateInputVariables(inputVariables inputVariables, decimal inputVariablesRelPositionY, Terminal term, inVariable inVarTAG)
        {
            PLCopenXml.variableIn inVariable = new variableIn();
            inVariable.formalParameter = term.TerminalName;

            PLCopenXml.connectionPointIn inVarConnectionPointTAG1 = new connectionPointIn();
            PLCopenXml.relPosition inVariablesRelPosition = new relPosition();
            inVariablesRelPosition.x = -2;
            inVariablesRelPosition.y = inputVariablesRelPositionY;
            inVarConnectionPointTAG1.relPosition = inVariablesRelPosition;

            PLCopenXml.connection inVarConnectionTAG1 = new connection();
            //実装仕様書 第二部 ファンクションブロック定義書 ファンクションブロック留意事項
            if (!string.IsNullOrEmpty(term.DataType))
            {
                inVarConnectionTAG1.refLocalId = inVarTAG.localId;
            }
            inVarConnectionPointTAG1.connection = inVarConnectionTAG1;
            inVariable.connectionPointIn = inVarConnectionPointTAG1;
            inputVariables.variableList.Add(inVariable);

            inputVariablesRelPositionY += 4;
            return inputVariablesRelPositionY;
        }

        /// <summary>
        /// Creates an output variable on the given row at the output column. Its input point, at
        /// relative (0, 1), refers to the block's localId and names the terminal as the formal
        /// parameter.
        /// </summary>
        private void CreateOutVariable(Station station, decimal fbParametersOutputTerminalPositionX, ref ulong localId, block blockTAG, fbdObjects outVariableList, decimal inVariablePositionY, Terminal term)
        {
            decimal outVariableWidth = CalcFbParameterWidth(term.FBParameterName);
            PLCopenXml.outVariable outVarTAG = new outVariable();
            outVarTAG.width = outVariableWidth;
            outVarTAG.height = 2;
            outVarTAG.localId = localId++;
            PLCopenXml.position outVarPosition = new position();
            outVarPosition.x = fbParametersOutputTerminalPositionX;
            outVarPosition.y = inVariablePositionY;
            outVarTAG.position = outVarPosition;

            PLCopenXml.connectionPointIn inOutVar1ConnectionPointIn = new connectionPointIn();
            PLCopenXml.relPosition inOutVarRelPosition = new relPosition();
            inOutVarRelPosition.x = 0;
            inOutVarRelPosition.y = 1;
            inOutVar1ConnectionPointIn.relPosition = inOutVarRelPosition;

            PLCopenXml.connection inOutVar1Connection = new connection();
            inOutVar1Connection.formalParameter = term.TerminalName;
            inOutVar1Connection.refLocalId = blockTAG.localId;

            inOutVar1ConnectionPointIn.connection = inOutVar1Connection;
            outVarTAG.connectionPointIn = inOutVar1ConnectionPointIn;
            expression expressionTAG = new expression();
            expressionTAG.InnerText = term.FBParameterName;
            outVarTAG.expression = expressionTAG;

            outVariableList.Add(outVarTAG);

        }

        /// <summary>
        /// The same offset measured from 0, used as a relative pin y inside the block.
        /// </summary>
        private decimal CalcInoutTerminalFBStartPositionY(Terminals inTerminals, Terminals outTerminals)
        {
            return CalcInoutFbParameterStartPositionY(inTerminals, outTerminals, 0);
        }

        /// <summary>
        /// Example: 3 inputs, 1 output and 2 in-outs give 4 + (3 + 2) * 4 = 24.
        /// </summary>
        private decimal CalcFBHeight(Terminals inTerminals, Terminals inOutTerminals, Terminals outTerminals)
        {
            int tmp = inTerminals.Count > outTerminals.Count ? inTerminals.Count : outTerminals.Count;
            return 4 + (tmp + inOutTerminals.Count) * 4;
        }

        /// <summary>
        /// Example: a widest input-side name of 7 ASCII characters (14) and a widest output-side
        /// name of 4 (8) give 14 + 8 + 4 = 26.
        /// </summary>
        private decimal CalcFBWidth(Terminals inTerminals, Terminals inOutTerminals, Terminals outTerminals)
        {
            return CalcMaxWidthOfFbTerminal(inTerminals, inOutTerminals)
                + CalcMaxWidthOfFbTerminal(outTerminals, inOutTerminals)
                + 4;
        }

        /// <summary>
        /// Returns the width of the widest terminal name across both lists, or 0 when both are
        /// empty.
        /// </summary>
        private decimal CalcMaxWidthOfFbTerminal(Terminals inTerminals, Terminals inOutTerminals)
        {
            decimal currentMaxWidth = 0;
            decimal currentWidth = 0;

            foreach (Terminal inTerminal in inTerminals)
            {
                currentWidth = CalcFbTerminalWidth(inTerminal.TerminalName);
                if (currentWidth > currentMaxWidth)
                {
                    currentMaxWidth = currentWidth;
                }
            }
            foreach (Terminal inTerminal in inOutTerminals)
            {
                currentWidth = CalcFbTerminalWidth(inTerminal.TerminalName);
                if (currentWidth > currentMaxWidth)
                {
                    currentMaxWidth = currentWidth;
                }
            }
            return currentMaxWidth;
        }
        
        /// <summary>
        /// Like the method above, but measures the FBParameterName bound to each terminal.
        /// </summary>
        private decimal CalcMaxWidthOfFbParameter(Terminals inTerminals, Terminals inOutTerminals)
        {
            decimal currentMaxWidth = 0;
            decimal currentWidth = 0;

            foreach (Terminal inTerminal in inTerminals)
            {
                currentWidth = CalcFbParameterWidth(inTerminal.FBParameterName);
                if (currentWidth > currentMaxWidth)
                {
                    currentMaxWidth = currentWidth;
                }
            }
            foreach (Terminal inTerminal in inOutTerminals)
            {
                currentWidth = CalcFbParameterWidth(inTerminal.FBParameterName);
                if (currentWidth > currentMaxWidth)
                {
                    currentMaxWidth = currentWidth;
                }
            }
            return currentMaxWidth;
        }
        
        /// <summary>
        /// Like the methods above, but measures terminal comments; empty comments count as 0.
        /// </summary>
        private decimal CalcMaxWidthOfFbTerminalComment(Terminals inTerminals, Terminals inOutTerminals)
        {
            decimal currentMaxWidth = 0;
            decimal currentWidth = 0;

            foreach (Terminal inTerminal in inTerminals)
            {
                currentWidth = CalcCommentWidth(inTerminal.Comment);
                if (currentWidth > currentMaxWidth)
                {
                    currentMaxWidth = currentWidth;
                }
            }
            foreach (Terminal inTerminal in inOutTerminals)
            {
                currentWidth = CalcCommentWidth(inTerminal.Comment);
                if (currentWidth > currentMaxWidth)
                {
                    currentMaxWidth = currentWidth;
                }
            }
            return currentMaxWidth;
        }

        /// <summary>
        /// Two units per ASCII character and four per other UTF-16 code unit. Example: a
        /// five-letter ASCII name is 10 wide, two non-ASCII characters are 8, and an empty string
        /// is 0.
        /// </summary>
        private decimal CalcCommentWidth(string target)
        {
            decimal findHalf = 0;
            decimal findEn = 0;
            CountCharactor(target, ref findHalf, ref findEn);
            return System.Math.Floor(findEn * 4 + findHalf * 2);
        }

        private void CountCharactor(string target, ref decimal halfsize, ref decimal en)
        {
            foreach (char ch in target)
            {
                // The range 0 to 127 is ASCII; every other char counts as full width, including
                // each half of a surrogate pair.
                if (0 <= ch && ch <= 127) //半角文字
                {
                    halfsize++;
                }
                else //全角文字
                {
                    en++;
                }
            }
        }

        /// <summary>
        /// Parameter and terminal names use the same measure as comments.
        /// </summary>
        private decimal CalcFbParameterWidth(string target)
        {
            return CalcCommentWidth(target);
        }
        private decimal CalcFbTerminalWidth(string target)
        {
            return CalcCommentWidth(target);
        }

        /// <summary>
        /// Builds a documentation element whose div is named after the station's DstSheetName plus
        /// "T". The div holds the station's Discription followed by &lt;br/&gt;, or no content when
        /// Discription is empty.
        /// </summary>
        private PLCopenXml.documentation ConvertFBDiscription(Station station)
        {
            PLCopenXml.HTMLDivElement htmlDivElementTag = new PLCopenXml.HTMLDivElement();

            htmlDivElementTag.wsName = string.Format("{0}T", station.DstSheetName);
            if (station.Discription.Length > 0)
            {
                htmlDivElementTag.InnerXML = string.Format("{0}<br/>", station.Discription);
            }
            HTMLHtmlElement htmlHtmlElementTag = new HTMLHtmlElement();
            htmlHtmlElementTag.Add(htmlDivElementTag);

            PLCopenXml.documentation fbdDiscriptionTag = new documentation();
            fbdDiscriptionTag.html = htmlHtmlElementTag;
            return fbdDiscriptionTag;
        }

        private typeTag CreateDataTypeTag(string datatype)
        {
            // Matching ignores case through ToUpper, and any name not listed becomes INT.
            switch (datatype.ToUpper())
            {
                case "BOOL":
                    return new BOOL();
                case "INT":
                    return new INT();
                case "DINT":
                    return new DINT();
                case "UINT":
                    return new UINT();
                case "UDINT":
                    return new UDINT();
                case "REAL":
                    return new REAL();
                case "TIME":
                    return new TIME();
                case "DATE":
                    return new typeDATE();
                case "TIME_OF_DAY":
                    return new TIME_OF_DAY();
                case "DATE_AND_TIME":
                    return new DATA_AND_TIME();
                case "STRING":
                    return new typeString();
                case "WORD":
                    return new WORD();
                case "DWORD":
                    return new DWORD();
                default:
                    return new INT();
            }
        }
    }
}
