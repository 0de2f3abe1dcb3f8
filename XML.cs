/*
 * Turns one project into a single XML document and fills existing objects back from one. A project
 * is made of text metadata, a list of moves each with its own load results, a keyed list of loads,
 * one motor and a keyed list of accessories. The XML class only forwards to the static XMLHandler.
 * On save, sections are written in a fixed order, each list led by a Count attribute, and numbers
 * are formatted with InvariantCulture. On load, MoveToNextElement steps node by node and the
 * counts decide how many steps each section takes, so the writer's element order and counts are
 * the contract between the two methods. Enums travel as their names and come back through string
 * switches.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

namespace DockSample
{
    /// <summary>
    /// Saves and loads a sizing project as XML. Thin instance wrapper around XMLHandler so callers
    /// can hold an object, and both methods pass every argument through unchanged.
    /// </summary>
    public class XML
    {
        // Save As Xml
        public void SaveAsXml(string fileName, ApplicationData applicationData, Moves moves, SortedList<int, ILoad> iLoads, Motor motor, SortedList<int, IAccessory> iAccessories)
        {
            // Forwards every argument to the file-name overload, which creates or truncates the
            // file and closes it in a finally block. Nothing is checked here, so a null argument
            // fails inside the handler, not in this wrapper. For example, a null applicationData
            // throws NullReferenceException when its Date is read, and by then the target file has
            // already been truncated.
            XMLHandler.SaveAsXml(fileName, applicationData, moves, iLoads, motor, iAccessories);
        }

        // Load From Xml
        public void LoadFromXml(Stream stream, ApplicationData applicationData, Moves moves, SortedList<int, ILoad> iLoads, Motor motor, SortedList<int, IAccessory> iAccessories)
        {
            // Uses the overload that closes the stream, so the caller should not keep reading from
            // it afterwards. The close is the last statement of the handler. When a section check
            // throws ArgumentException or a number fails to parse, the stream is left open for the
            // caller to close, and the objects passed in stay partly filled.
            XMLHandler.LoadFromXml(stream, applicationData, moves, iLoads, motor, iAccessories);
        }


        /// <summary>
        /// Writes and reads the project file. The reader is positional: it walks the file node by
        /// node in the order the writer emits them, and checks element names only at section
        /// starts. Any change to the order of elements or sections in SaveAsXml must be mirrored in
        /// LoadFromXml.
        /// </summary>
        public static class XMLHandler
        {

            /// <summary>
            /// Part of the root element name ("WelderaDriveDesignerVer1.0"), so changing it makes
            /// LoadFromXml reject every file saved with the old value.
            /// </summary>
            private const string ConfigFileVersion = "1.0";
            /// <summary>
            /// Empty, so IsFormatVersionValid accepts only ConfigFileVersion itself.
            /// </summary>
            private static string[] CompatibleConfigFileVersions = new string[0];

            /// <summary>
            /// Writes the project to a file as UTF-16 with a full XML document (declaration and
            /// end).
            /// </summary>
            public static void SaveAsXml(string fileName, ApplicationData applicationData, Moves moves, SortedList<int, ILoad> iLoads, Motor motor, SortedList<int, IAccessory> iAccessories)
            {
                // Output using Unicode encoding
                Encoding encoding = Encoding.Unicode;
                // FileMode.Create truncates an existing file, so a failed save leaves a partial
                // file behind, not the previous one.
                FileStream fs = new FileStream(fileName, FileMode.Create);
                // The finally block closes the file even when writing throws. The inner overload
                // also closes the writer and, with it, the stream, so this second Close has
                // nothing left to do on success.
                try
                {
                    // upstream is false, so the inner call writes the declaration and closes the
                    // writer.
                    SaveAsXml(fs, applicationData, moves, iLoads, motor, iAccessories, encoding, false);
                }
                finally
                {
                    fs.Close();
                }
            }

            /// <summary>
            /// Writes the sections in the fixed order ApplicationData, Moves, Loads, Motor,
            /// Accessories, which LoadFromXml reads back by position. With upstream true, the XML
            /// is embedded in a larger stream. No declaration or document end is written, and the
            /// writer is only flushed, so the caller's stream stays open.
            /// </summary>
            public static void SaveAsXml(System.IO.Stream stream, ApplicationData applicationData, Moves moves, SortedList<int, ILoad> iLoads, Motor motor, SortedList<int, IAccessory> iAccessories, Encoding encoding, bool upstream)
            {
                // The writer is never disposed when upstream is true. It must not be closed there,
                // because XmlTextWriter.Close also closes the underlying stream.
                XmlTextWriter xmlOut = new XmlTextWriter(stream, encoding);

                // Use indenting for readability
                xmlOut.Formatting = Formatting.Indented;

                // A second XML declaration inside a stream the caller is already writing would
                // make the combined document invalid, so the declaration is written only when
                // upstream is false.
                if (!upstream)
                    xmlOut.WriteStartDocument();

                // The reader counts these two comments as nodes when it skips to the root element.
                // Adding or removing a node before the root changes how many steps that skip
                // needs.
                xmlOut.WriteComment("Strings.DockPanel_Persistor_XmlFileComment1");
                xmlOut.WriteComment("Strings.DockPanel_Persistor_XmlFileComment2");
                // The version is baked into the element name, not stored as an attribute. A file
                // is recognised only by the exact name "WelderaDriveDesignerVer" +
                // ConfigFileVersion.
                xmlOut.WriteStartElement("WelderaDriveDesignerVer" + ConfigFileVersion);

                // Text attributes are written as they are. The reader assigns them back in a
                // different order, which is harmless because GetAttribute looks each one up by
                // name.
                xmlOut.WriteStartElement("ApplicationData");
                // Date is a plain string on both sides. It is written and restored without any
                // date parsing or culture conversion, so whatever text it holds comes back exactly
                // as it was, and the format does not depend on either machine's regional settings.
                xmlOut.WriteAttributeString("Date", applicationData.Date);
                xmlOut.WriteAttributeString("AppName", applicationData.AppName);
                xmlOut.WriteAttributeString("Customer", applicationData.Customer);
                xmlOut.WriteAttributeString("YourRef", applicationData.YourRef);
                xmlOut.WriteAttributeString("OurRef", applicationData.OurRef);
                xmlOut.WriteAttributeString("Description", applicationData.Description);
                // ApplicationData has attributes but no content, so XmlTextWriter closes it with a
                // self-closing tag. No EndElement node follows it in the file, and the reader's
                // next single step goes straight from ApplicationData to the Moves element.
                xmlOut.WriteEndElement();

                // Moves stays open while every Move and ActiveLoads pair is written inside it, and
                // its end tag is written only after the loop. An empty MovesList gives a
                // self-closing Moves element with Count 0, and the reader's move loop then runs
                // zero times.
                xmlOut.WriteStartElement("Moves");
                // The reader loops exactly Count times. This number must equal the count of Move
                // elements that follow, or the reader drifts into the next section.
                xmlOut.WriteAttributeString("Count", moves.MovesList.Count.ToString());
                // Keys are not saved. On load, the moves are re-keyed 0, 1, 2 … in the sorted
                // order they are written here.
                foreach (KeyValuePair<int, Move> pair in moves.MovesList)
                {
                    Move move = pair.Value;
                    // Move is closed before ActiveLoads is opened, so ActiveLoads is a sibling
                    // that follows its Move, not a child. The reader relies only on this order.
                    xmlOut.WriteStartElement("Move");
                    // Written by enum name, so MoveType.UserDefined becomes the text
                    // "UserDefined". The reader turns back only "PreDefined" and "UserDefined", so
                    // the enum member names and the reader's case labels must stay identical.
                    // Renaming an enum member silently loads every saved move of that type as
                    // MoveType.Undefined.
                    xmlOut.WriteAttributeString("MoveType", move.MoveType.ToString());
                    // Only predefined moves carry a real profile name. Other moves get
                    // "UnDefined", which matches none of the reader's cases and loads as
                    // Profile.Undefined.
                    if (move.MoveType == MoveType.PreDefined)
                        xmlOut.WriteAttributeString("Profile", move.Profile.ToString());
                    else
                        xmlOut.WriteAttributeString("Profile", "UnDefined");
                    // Written as it is, with no ToString call. On load the name is the first
                    // constructor argument of Move, ahead of the type and profile, and is never
                    // assigned separately afterwards.
                    xmlOut.WriteAttributeString("Name", move.Name);
                    // Numbers use InvariantCulture so the file always has "." as the decimal
                    // separator. A file saved on a machine with a comma locale then reads back the
                    // same on any machine. For example, 0.25 is written as "0.25", never "0,25".
                    xmlOut.WriteAttributeString("Time", move.Time.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("Degrees", move.Degrees.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("Distance", move.Distance.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("InitialSpeed", move.InitialSpeed.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("FinalSpeed", move.FinalSpeed.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("AverageAcc", move.AverageAcc.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("Ramp", move.Ramp.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("PercentSineVel", move.PercentSineVel.ToString(CultureInfo.InvariantCulture));
                    xmlOut.WriteAttributeString("PercentSineAcc", move.PercentSineAcc.ToString(CultureInfo.InvariantCulture));

                    // Booleans are written as "True"/"False". Convert.ToBoolean reads these back
                    // regardless of case.
                    xmlOut.WriteAttributeString("DistanceInDegrees", move.DistanceInDegrees.ToString());
                    xmlOut.WriteAttributeString("TimeLocked", move.TimeLocked.ToString());
                    xmlOut.WriteAttributeString("DistanceLocked", move.DistanceLocked.ToString());
                    xmlOut.WriteAttributeString("FinalSpeedLocked", move.FinalSpeedLocked.ToString());
                    xmlOut.WriteAttributeString("AverageAccLocked", move.AverageAccLocked.ToString());
                    // Move carries only attributes, so it is written as a self-closing tag. The
                    // reader's next single step therefore lands on the ActiveLoads element that
                    // follows it, with no end tag in between to skip.
                    xmlOut.WriteEndElement();

                    // With no results, ActiveLoads is written as a self-closing tag with LoadCount
                    // 0. The reader's inner loop then runs zero times, and its next step goes
                    // straight to the following Move or, after the last move, to Loads.
                    xmlOut.WriteStartElement("ActiveLoads");
                    // The reader loops LoadCount times for each move and keys the results 0, 1, 2
                    // … in this order.
                    xmlOut.WriteAttributeString("LoadCount", move.LoadResultsList.Count.ToString());
                    // Each LoadResult becomes one attribute-only ActiveLoad element. No end tags
                    // appear between them, so the reader can take exactly one step per result.
                    foreach (KeyValuePair<int, LoadResult> loadResultPair in move.LoadResultsList)
                    {
                        xmlOut.WriteStartElement("ActiveLoad");
                        LoadResult loadResult = loadResultPair.Value;
                        // LoadResult stores only the load's name and type. The link to the full
                        // load data in the Loads section is by name, not by position.
                        xmlOut.WriteAttributeString("LoadName", loadResult.Name.ToString());
                        // Written by enum name, so MainType.GearBox becomes "GearBox". The reader
                        // maps the same ten names that the Loads section writes back to enum
                        // values. A name without a reader case still creates a result, only with
                        // MainType.Undefined.
                        xmlOut.WriteAttributeString("MainType", loadResult.MainType.ToString());
                        // On load, AutoSelect is passed to the LoadResult constructor, while
                        // Active is assigned after construction. Both are written through
                        // bool.ToString and read back with Convert.ToBoolean.
                        xmlOut.WriteAttributeString("AutoSelect", loadResult.AutoSelect.ToString());
                        xmlOut.WriteAttributeString("Active", loadResult.Active.ToString());
                        xmlOut.WriteEndElement();
                    }
                    // When the move has results, this writes an explicit ActiveLoads end tag.
                    // MoveToNextElement skips it, together with any end tags directly after it, on
                    // the way to the next start element.
                    xmlOut.WriteEndElement();
                }
                // After the last move, the last ActiveLoads end tag and this Moves end tag sit
                // next to each other. A single reader step passes both before it lands on Loads.
                xmlOut.WriteEndElement();

                xmlOut.WriteStartElement("Loads");
                // The reader loops Count times. Every Load element counts, including any whose
                // MainType the reader has no case for.
                xmlOut.WriteAttributeString("Count", iLoads.Count.ToString());
                // Loads are written in ascending key order. On load, each one is keyed by its
                // position in the file, so keys 2, 5, 9 come back as 0, 1, 2 when every load type
                // is known to the reader.
                foreach (KeyValuePair<int, ILoad> pair in iLoads)
                {
                    ILoad iLoad = pair.Value;
                    // Like Move, each Load has only attributes and is self-closing, so consecutive
                    // Load elements need exactly one reader step each.
                    xmlOut.WriteStartElement("Load");
                    // MainType comes first and is what the reader switches on. Enum names written
                    // here must match the string cases in LoadFromXml exactly, because the reader
                    // compares them with case-sensitive string equality.
                    xmlOut.WriteAttributeString("MainType", iLoad.MainType.ToString());
                    // On load, the name is the only value each load constructor receives. Every
                    // other attribute is assigned after the object has been created.
                    xmlOut.WriteAttributeString("Name", iLoad.Name.ToString());
                    // Written for every load, but on load only the GearBox case assigns AutoSelect
                    // back. The other load types keep whatever AutoSelect value their constructor
                    // gives them.
                    xmlOut.WriteAttributeString("AutoSelect", iLoad.AutoSelect.ToString());
                    // Each type writes its own attribute set. A MainType without a case here still
                    // gets a Load element with only MainType, Name and AutoSelect.
                    switch (iLoad.MainType)
                    {
                        // Coupling writes the shared catalogue block, one geometry and both an
                        // input and an output interface, but no MovePerRev or Angle. The reader's
                        // Coupling case asks for the same attribute names.
                        case MainType.Coupling:
                            Coupling coupling = (Coupling)iLoad;
                            // These values go through ToString(), so if ArticleNo is a null
                            // reference, a NullReferenceException stops the save here. With the
                            // file overload, the target file has already been truncated by then.
                            xmlOut.WriteAttributeString("ArticleNo", coupling.ArticleNo.ToString());
                            xmlOut.WriteAttributeString("Brand", coupling.Brand.ToString());
                            xmlOut.WriteAttributeString("Description", coupling.Description.ToString());
                            xmlOut.WriteAttributeString("Price", coupling.Price.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("IdleTrq", coupling.IdleTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Inertia", coupling.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Eff", coupling.Eff.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Backlash", coupling.Backlash.ToString(CultureInfo.InvariantCulture));
                            // ManualInertiaCalc is a bool, and the read side parses it with
                            // Convert.ToBoolean.
                            xmlOut.WriteAttributeString("ManualInertiaCalc", coupling.CouplingGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            // Every type with a single geometry writes it under the same
                            // unprefixed names. The reader code for geometry is therefore
                            // identical in each case apart from the geometry property it fills.
                            xmlOut.WriteAttributeString("CylinderHeight", coupling.CouplingGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OuterDiameter", coupling.CouplingGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InnerDiameter", coupling.CouplingGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            // Material is written by enum name and read back by matching the names
                            // "Steel", "Aluminum" and "Plastic".
                            xmlOut.WriteAttributeString("Material", coupling.CouplingGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("PartMass", coupling.CouplingGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("PartInertia", coupling.CouplingGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            // Interface types are written by enum name. On load, any name other
                            // than the five known shaft/hollow/flange names becomes
                            // MechInterface.Undefined.
                            xmlOut.WriteAttributeString("InpType", coupling.InpType.ToString());
                            // The input limits follow the input type. On load they are assigned
                            // after the input type switch and kept as saved, whatever type name
                            // was found.
                            xmlOut.WriteAttributeString("InpMinDia", coupling.InpMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpMaxDia", coupling.InpMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpRadFrc", coupling.InpRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpAxFrc", coupling.InpAxFrc.ToString(CultureInfo.InvariantCulture));
                            // Among loads, only Coupling and GearBox write an output side, and the
                            // motor writes only an output side. Ball screw, turntable, rack and
                            // pinion and toothed belt write the input side alone, and their reader
                            // cases read no OutType.
                            xmlOut.WriteAttributeString("OutType", coupling.OutType.ToString());
                            xmlOut.WriteAttributeString("OutMinDia", coupling.OutMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutMaxDia", coupling.OutMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutRadFrc", coupling.OutRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutAxFrc", coupling.OutAxFrc.ToString(CultureInfo.InvariantCulture));
                            // The eight rating attributes from MaxTrq to NomSpd end every
                            // mechanical load and the motor. GetAttribute looks each one up by
                            // name, so their order inside the element does not matter to the
                            // reader.
                            xmlOut.WriteAttributeString("MaxTrq", coupling.MaxTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrqDur", coupling.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("TrqED", coupling.TrqED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomTrq", coupling.NomTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpd", coupling.MaxSpd.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpdDur", coupling.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("SpdED", coupling.SpdED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomSpd", coupling.NomSpd.ToString(CultureInfo.InvariantCulture));
                            break;
                        // BallScrew, TurnTable and RackAndPinion write identical attribute names
                        // and differ only in which geometry property the values come from. Their
                        // reader cases mirror each other in the same way.
                        case MainType.BallScrew:
                            BallScrew ballScrew = (BallScrew)iLoad;
                            xmlOut.WriteAttributeString("ArticleNo", ballScrew.ArticleNo.ToString());
                            xmlOut.WriteAttributeString("Brand", ballScrew.Brand.ToString());
                            xmlOut.WriteAttributeString("Description", ballScrew.Description.ToString());
                            xmlOut.WriteAttributeString("Price", ballScrew.Price.ToString(CultureInfo.InvariantCulture));
                            // MovePerRev and Angle are written only for BallScrew, TurnTable,
                            // RackAndPinion and ToothedBelt, and only those four reader cases ask
                            // for them.
                            xmlOut.WriteAttributeString("MovePerRev", ballScrew.MovePerRev.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("IdleTrq", ballScrew.IdleTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Inertia", ballScrew.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Eff", ballScrew.Eff.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Backlash", ballScrew.Backlash.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Angle", ballScrew.Angle.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("ManualInertiaCalc", ballScrew.BallScrewGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("CylinderHeight", ballScrew.BallScrewGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OuterDiameter", ballScrew.BallScrewGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InnerDiameter", ballScrew.BallScrewGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Material", ballScrew.BallScrewGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("PartMass", ballScrew.BallScrewGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("PartInertia", ballScrew.BallScrewGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpType", ballScrew.InpType.ToString());
                            xmlOut.WriteAttributeString("InpMinDia", ballScrew.InpMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpMaxDia", ballScrew.InpMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpRadFrc", ballScrew.InpRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpAxFrc", ballScrew.InpAxFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrq", ballScrew.MaxTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrqDur", ballScrew.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("TrqED", ballScrew.TrqED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomTrq", ballScrew.NomTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpd", ballScrew.MaxSpd.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpdDur", ballScrew.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("SpdED", ballScrew.SpdED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomSpd", ballScrew.NomSpd.ToString(CultureInfo.InvariantCulture));
                            break;
                        // Same attribute names as BallScrew. The geometry values come from
                        // TurnTableGeometry.
                        case MainType.TurnTable:
                            TurnTable turnTable = (TurnTable)iLoad;
                            xmlOut.WriteAttributeString("ArticleNo", turnTable.ArticleNo.ToString());
                            xmlOut.WriteAttributeString("Brand", turnTable.Brand.ToString());
                            xmlOut.WriteAttributeString("Description", turnTable.Description.ToString());
                            xmlOut.WriteAttributeString("Price", turnTable.Price.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MovePerRev", turnTable.MovePerRev.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("IdleTrq", turnTable.IdleTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Inertia", turnTable.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Eff", turnTable.Eff.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Backlash", turnTable.Backlash.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Angle", turnTable.Angle.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("ManualInertiaCalc", turnTable.TurnTableGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("CylinderHeight", turnTable.TurnTableGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OuterDiameter", turnTable.TurnTableGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InnerDiameter", turnTable.TurnTableGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Material", turnTable.TurnTableGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("PartMass", turnTable.TurnTableGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("PartInertia", turnTable.TurnTableGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpType", turnTable.InpType.ToString());
                            xmlOut.WriteAttributeString("InpMinDia", turnTable.InpMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpMaxDia", turnTable.InpMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpRadFrc", turnTable.InpRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpAxFrc", turnTable.InpAxFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrq", turnTable.MaxTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrqDur", turnTable.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("TrqED", turnTable.TrqED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomTrq", turnTable.NomTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpd", turnTable.MaxSpd.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpdDur", turnTable.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("SpdED", turnTable.SpdED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomSpd", turnTable.NomSpd.ToString(CultureInfo.InvariantCulture));
                            break;
                        // Same attribute names again, with RackAndPinionGeometry as the geometry
                        // source.
                        case MainType.RackAndPinion:
                            RackAndPinion rackAndPinion = (RackAndPinion)iLoad;
                            xmlOut.WriteAttributeString("ArticleNo", rackAndPinion.ArticleNo.ToString());
                            xmlOut.WriteAttributeString("Brand", rackAndPinion.Brand.ToString());
                            xmlOut.WriteAttributeString("Description", rackAndPinion.Description.ToString());
                            xmlOut.WriteAttributeString("Price", rackAndPinion.Price.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MovePerRev", rackAndPinion.MovePerRev.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("IdleTrq", rackAndPinion.IdleTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Inertia", rackAndPinion.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Eff", rackAndPinion.Eff.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Backlash", rackAndPinion.Backlash.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Angle", rackAndPinion.Angle.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("ManualInertiaCalc", rackAndPinion.RackAndPinionGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("CylinderHeight", rackAndPinion.RackAndPinionGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OuterDiameter", rackAndPinion.RackAndPinionGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InnerDiameter", rackAndPinion.RackAndPinionGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Material", rackAndPinion.RackAndPinionGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("PartMass", rackAndPinion.RackAndPinionGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("PartInertia", rackAndPinion.RackAndPinionGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpType", rackAndPinion.InpType.ToString());
                            xmlOut.WriteAttributeString("InpMinDia", rackAndPinion.InpMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpMaxDia", rackAndPinion.InpMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpRadFrc", rackAndPinion.InpRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpAxFrc", rackAndPinion.InpAxFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrq", rackAndPinion.MaxTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrqDur", rackAndPinion.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("TrqED", rackAndPinion.TrqED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomTrq", rackAndPinion.NomTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpd", rackAndPinion.MaxSpd.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpdDur", rackAndPinion.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("SpdED", rackAndPinion.SpdED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomSpd", rackAndPinion.NomSpd.ToString(CultureInfo.InvariantCulture));
                            break;
                        // ToothedBelt writes the same catalogue and input values as BallScrew, but
                        // two geometry blocks instead of one.
                        case MainType.ToothedBelt:
                            ToothedBelt toothedBelt = (ToothedBelt)iLoad;
                            xmlOut.WriteAttributeString("ArticleNo", toothedBelt.ArticleNo.ToString());
                            xmlOut.WriteAttributeString("Brand", toothedBelt.Brand.ToString());
                            xmlOut.WriteAttributeString("Description", toothedBelt.Description.ToString());
                            xmlOut.WriteAttributeString("Price", toothedBelt.Price.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MovePerRev", toothedBelt.MovePerRev.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("IdleTrq", toothedBelt.IdleTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Inertia", toothedBelt.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Eff", toothedBelt.Eff.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Backlash", toothedBelt.Backlash.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Angle", toothedBelt.Angle.ToString(CultureInfo.InvariantCulture));
                            // A toothed belt has two wheels, so its geometry attributes carry
                            // "DriveWheel_" and "LoadWheel_" prefixes to keep them apart on one
                            // element. Only this type uses prefixed names, and the reader asks for
                            // the same prefixed names.
                            xmlOut.WriteAttributeString("DriveWheel_ManualInertiaCalc", toothedBelt.DriveWheelGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("DriveWheel_CylinderHeight", toothedBelt.DriveWheelGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("DriveWheel_OuterDiameter", toothedBelt.DriveWheelGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("DriveWheel_InnerDiameter", toothedBelt.DriveWheelGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("DriveWheel_Material", toothedBelt.DriveWheelGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("DriveWheel_PartMass", toothedBelt.DriveWheelGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("DriveWheel_PartInertia", toothedBelt.DriveWheelGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("LoadWheel_ManualInertiaCalc", toothedBelt.LoadWheelGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("LoadWheel_CylinderHeight", toothedBelt.LoadWheelGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("LoadWheel_OuterDiameter", toothedBelt.LoadWheelGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("LoadWheel_InnerDiameter", toothedBelt.LoadWheelGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("LoadWheel_Material", toothedBelt.LoadWheelGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("LoadWheel_PartMass", toothedBelt.LoadWheelGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("LoadWheel_PartInertia", toothedBelt.LoadWheelGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpType", toothedBelt.InpType.ToString());
                            xmlOut.WriteAttributeString("InpMinDia", toothedBelt.InpMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpMaxDia", toothedBelt.InpMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpRadFrc", toothedBelt.InpRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpAxFrc", toothedBelt.InpAxFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrq", toothedBelt.MaxTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrqDur", toothedBelt.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("TrqED", toothedBelt.TrqED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomTrq", toothedBelt.NomTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpd", toothedBelt.MaxSpd.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpdDur", toothedBelt.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("SpdED", toothedBelt.SpdED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomSpd", toothedBelt.NomSpd.ToString(CultureInfo.InvariantCulture));
                            break;
                        // GearBox writes no geometry and no MovePerRev or Angle. It adds Campaign
                        // and Gearing, and it has both an input and an output interface.
                        case MainType.GearBox:
                            GearBox gearBox = (GearBox)iLoad;
                            xmlOut.WriteAttributeString("ArticleNo", gearBox.ArticleNo.ToString());
                            xmlOut.WriteAttributeString("Brand", gearBox.Brand.ToString());
                            xmlOut.WriteAttributeString("Description", gearBox.Description.ToString());
                            xmlOut.WriteAttributeString("Price", gearBox.Price.ToString(CultureInfo.InvariantCulture));
                            // Campaign is read back with Convert.ToBoolean, so this value must
                            // print as "True"/"False".
                            xmlOut.WriteAttributeString("Campaign", gearBox.Campaign.ToString(CultureInfo.InvariantCulture));
                            // Gearing is a double like the other numbers, so a ratio of 5.5 is
                            // written as "5.5" and read back as 5.5 on any machine.
                            xmlOut.WriteAttributeString("Gearing", gearBox.Gearing.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("IdleTrq", gearBox.IdleTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Inertia", gearBox.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Eff", gearBox.Eff.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Backlash", gearBox.Backlash.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpType", gearBox.InpType.ToString());
                            xmlOut.WriteAttributeString("InpMinDia", gearBox.InpMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpMaxDia", gearBox.InpMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpRadFrc", gearBox.InpRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InpAxFrc", gearBox.InpAxFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutType", gearBox.OutType.ToString());
                            xmlOut.WriteAttributeString("OutMinDia", gearBox.OutMinDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutMaxDia", gearBox.OutMaxDia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutRadFrc", gearBox.OutRadFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OutAxFrc", gearBox.OutAxFrc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrq", gearBox.MaxTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxTrqDur", gearBox.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("TrqED", gearBox.TrqED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomTrq", gearBox.NomTrq.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpd", gearBox.MaxSpd.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("MaxSpdDur", gearBox.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("SpdED", gearBox.SpdED.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("NomSpd", gearBox.NomSpd.ToString(CultureInfo.InvariantCulture));
                            break;
                        case MainType.Mass:
                            // The simple load types (mass, inertia, force, torque) carry only
                            // their value plus, for inertia, the geometry.
                            LoadMass loadMass = (LoadMass)iLoad;
                            xmlOut.WriteAttributeString("Mass", loadMass.Mass.ToString(CultureInfo.InvariantCulture));
                            break;
                        case MainType.Inertia:
                            // The variable is named inertiaTorque but holds a LoadInertia.
                            LoadInertia inertiaTorque = (LoadInertia)iLoad;
                            xmlOut.WriteAttributeString("Inertia", inertiaTorque.Inertia.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("ManualInertiaCalc", inertiaTorque.InertiaGeometry.ManualInertiaCalc.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("CylinderHeight", inertiaTorque.InertiaGeometry.CylinderHeight.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("OuterDiameter", inertiaTorque.InertiaGeometry.OuterDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("InnerDiameter", inertiaTorque.InertiaGeometry.InnerDiameter.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("Material", inertiaTorque.InertiaGeometry.Material.ToString());
                            xmlOut.WriteAttributeString("PartMass", inertiaTorque.InertiaGeometry.PartMass.ToString(CultureInfo.InvariantCulture));
                            xmlOut.WriteAttributeString("PartInertia", inertiaTorque.InertiaGeometry.PartInertia.ToString(CultureInfo.InvariantCulture));
                            break;
                        // Force and Torque each carry one value besides MainType, Name and
                        // AutoSelect. Their reader cases read exactly that one attribute.
                        case MainType.Force:
                            LoadForce loadForce = (LoadForce)iLoad;
                            xmlOut.WriteAttributeString("Force", loadForce.Force.ToString(CultureInfo.InvariantCulture));
                            break;
                        case MainType.Torque:
                            LoadTorque loadTorque = (LoadTorque)iLoad;
                            xmlOut.WriteAttributeString("Torque", loadTorque.Torque.ToString(CultureInfo.InvariantCulture));
                            break;
                    }
                    xmlOut.WriteEndElement();
                }
                // With loads present, this is an explicit Loads end tag, which the reader's step
                // into Motor skips. With no loads, Loads is self-closing with Count 0, and the
                // reader's load loop runs zero times.
                xmlOut.WriteEndElement();

                // The motor always gets exactly one element, with no count attribute. The reader
                // expects it directly after the last Load.
                xmlOut.WriteStartElement("Motor");
                // Unlike the loads, whose AutoSelect is mostly not restored, the motor's
                // AutoSelect is assigned back on load.
                xmlOut.WriteAttributeString("AutoSelect", motor.AutoSelect.ToString());
                xmlOut.WriteAttributeString("ArticleNo", motor.ArticleNo.ToString());
                xmlOut.WriteAttributeString("Brand", motor.Brand.ToString());
                xmlOut.WriteAttributeString("Description", motor.Description.ToString());
                xmlOut.WriteAttributeString("Price", motor.Price.ToString(CultureInfo.InvariantCulture));
                // Written with InvariantCulture, but read back with Convert.ToBoolean, so this
                // value must print as "True"/"False".
                xmlOut.WriteAttributeString("Campaign", motor.Campaign.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("InertiaRatio", motor.InertiaRatio.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("Inertia", motor.Inertia.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("Eff", motor.Eff.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("Resolution", motor.Resolution.ToString(CultureInfo.InvariantCulture));
                // Goes through the same five-name mapping as the load interfaces. For example,
                // MechInterface.KeyedShaft is written as "KeyedShaft" and read back to the same
                // value. Any enum member outside those five names loads as
                // MechInterface.Undefined.
                xmlOut.WriteAttributeString("OutType", motor.OutType.ToString());
                xmlOut.WriteAttributeString("OutMinDia", motor.OutMinDia.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("OutMaxDia", motor.OutMaxDia.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("OutRadFrc", motor.OutRadFrc.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("OutAxFrc", motor.OutAxFrc.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("MaxTrq", motor.MaxTrq.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("MaxTrqDur", motor.MaxTrqDur.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("TrqED", motor.TrqED.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("NomTrq", motor.NomTrq.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("MaxSpd", motor.MaxSpd.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("MaxSpdDur", motor.MaxSpdDur.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("SpdED", motor.SpdED.ToString(CultureInfo.InvariantCulture));
                xmlOut.WriteAttributeString("NomSpd", motor.NomSpd.ToString(CultureInfo.InvariantCulture));
                // Motor has attributes only, so it is self-closing, and one reader step after it
                // reaches the Accessories element.
                xmlOut.WriteEndElement();

                xmlOut.WriteStartElement("Accessories");
                // Count is the size of the whole list, but accessories without an article number
                // are skipped below. The reader loops Count times and so reads past the last
                // Accessory when any were skipped. There are no further elements in the document,
                // so those extra steps only hit the end of the file.
                xmlOut.WriteAttributeString("Count", iAccessories.Count.ToString());
                // Accessories are visited in ascending key order, but their keys are not saved. On
                // load, each element finds its slot from MainType, not from its position in the
                // file.
                foreach (KeyValuePair<int, IAccessory> pair in iAccessories)
                {
                    IAccessory iAccessory = pair.Value;
                    // Only accessories with an article number are saved, so empty accessory slots
                    // leave no trace in the file.
                    if (iAccessory.ArticleNo != "" && iAccessory.ArticleNo != null)
                    {
                        // Each saved accessory is attribute-only and self-closing, so one reader
                        // step covers one Accessory element.
                        xmlOut.WriteStartElement("Accessory");
                        // On load, MainType selects a fixed slot in the accessory list. The name
                        // must be one of the names LoadFromXml switches on.
                        xmlOut.WriteAttributeString("MainType", iAccessory.MainType.ToString());
                        // ArticleNo is known to be non-empty here. Description still goes through
                        // ToString(), so a null Description would throw NullReferenceException at
                        // this point.
                        xmlOut.WriteAttributeString("ArticleNo", iAccessory.ArticleNo.ToString());
                        xmlOut.WriteAttributeString("Description", iAccessory.Description.ToString());
                        xmlOut.WriteEndElement();
                    }
                }

                // WriteEndDocument closes every element still open, which includes Accessories and
                // the root. The writer has no explicit WriteEndElement for them.
                if (!upstream)
                {
                    // Closing the XmlTextWriter also closes the underlying stream.
                    xmlOut.WriteEndDocument();
                    xmlOut.Close();
                }
                else
                    xmlOut.Flush();
            }

            /// <summary>
            /// Loads the project and closes the stream when done.
            /// </summary>
            public static void LoadFromXml(Stream stream, ApplicationData applicationData, Moves moves, SortedList<int, ILoad> iLoads, Motor motor, SortedList<int, IAccessory> iAccessories)
            {
                // The XML wrapper calls this overload. closeStream is true, so the stream is
                // closed once a load runs through to its last statement.
                LoadFromXml(stream, applicationData, moves, iLoads, motor, iAccessories, true);
            }

            /// <summary>
            /// Fills the objects passed in; it does not replace them. Preconditions:
            /// moves.MovesList and iLoads must be empty, because entries are added with keys 0, 1,
            /// 2 … and SortedList.Add throws on a duplicate key. iAccessories must already hold
            /// objects of the expected types at keys 0 to 15, because accessories are updated in
            /// place by key. A file whose structure does not match throws ArgumentException. Any
            /// exception leaves the target objects partly filled.
            /// </summary>
            public static void LoadFromXml(Stream stream, ApplicationData applicationData, Moves moves, SortedList<int, ILoad> iLoads, Motor motor, SortedList<int, IAccessory> iAccessories, bool closeStream)
            {
                // The reader detects the stream's encoding from its byte-order mark, so the UTF-16
                // files written by SaveAsXml are read correctly.
                XmlTextReader xmlIn = new XmlTextReader(stream);
                // Without this, indentation whitespace would appear as nodes, and every positional
                // MoveToNextElement step would land on whitespace instead of the next element.
                xmlIn.WhitespaceHandling = WhitespaceHandling.None;
                // With no resolver, DTDs or other external resources referenced by the file are
                // not fetched.
                xmlIn.XmlResolver = null;

                // The first four steps pass the declaration, the two comments and the root start
                // tag. Comments count as steps because MoveToNextElement skips only end elements.
                MoveToNextElement(xmlIn);	// Skip XML declaration

                MoveToNextElement(xmlIn);	// Skip weird Document descriptor
                MoveToNextElement(xmlIn);
                // These four steps assume that the declaration is present. Without it, they end on
                // ApplicationData. The check below only moves forward, so it never comes back to
                // the root and throws at the end of the file.
                MoveToNextElement(xmlIn);
                // Confirms the reader is on the root, and skips forward if the file has extra
                // leading nodes. If the end of the file comes first, for example because the root
                // has a different version, this throws.
                while (!xmlIn.Name.Equals("WelderaDriveDesignerVer" + ConfigFileVersion))
                {
                    if (!MoveToNextElement(xmlIn))
                        throw (new ArgumentException("Strings.DockPanel_LoadFromXml_InvalidXmlFormat"));
                }

                // Read Application Data
                MoveToNextElement(xmlIn);
                // Each section start is checked by name. Elements inside a section are not, so a
                // wrong child count or order there produces wrong values instead of an error.
                if (xmlIn.Name != "ApplicationData")
                    throw new ArgumentException("Element 'ApplicationData' not found.");
                // A missing attribute gives null from GetAttribute.
                applicationData.AppName = Convert.ToString(xmlIn.GetAttribute("AppName"), CultureInfo.InvariantCulture);
                // Restored as the saved text without any parsing, so the value does not depend on
                // the culture of either machine.
                applicationData.Date = Convert.ToString(xmlIn.GetAttribute("Date"), CultureInfo.InvariantCulture);
                applicationData.Customer = Convert.ToString(xmlIn.GetAttribute("Customer"), CultureInfo.InvariantCulture);
                applicationData.YourRef = Convert.ToString(xmlIn.GetAttribute("YourRef"), CultureInfo.InvariantCulture);
                applicationData.OurRef = Convert.ToString(xmlIn.GetAttribute("OurRef"), CultureInfo.InvariantCulture);
                applicationData.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);

                // Read Moves
                MoveToNextElement(xmlIn);    // Go into Moves
                if (xmlIn.Name != "Moves")
                    throw new ArgumentException("Element 'Moves' not found.");
                // A missing Count is read as 0 by Convert.ToInt32(null), so the section is treated
                // as empty.
                int movesCount = Convert.ToInt32(xmlIn.GetAttribute("Count"), CultureInfo.InvariantCulture);
                // i is the loop counter and also the key under which this move is added, once all
                // its results have been read.
                for (int i = 0; i < movesCount; i++)
                {
                    // Lands on the Move element. Its closing tag has already been passed by
                    // MoveToNextElement's end-element skip.
                    MoveToNextElement(xmlIn);
                    // GetAttribute reads from the current element without moving the reader, so
                    // every attribute read for one move refers to the same Move element.
                    string name = Convert.ToString(xmlIn.GetAttribute("Name"), CultureInfo.InvariantCulture);
                    string typeString = Convert.ToString(xmlIn.GetAttribute("MoveType"), CultureInfo.InvariantCulture);
                    string profileString = Convert.ToString(xmlIn.GetAttribute("Profile"), CultureInfo.InvariantCulture);
                    MoveType moveType = MoveType.Undefined;
                    // Unknown or missing MoveType text leaves MoveType.Undefined. No exception is
                    // thrown.
                    switch (typeString)
                    {
                        case "PreDefined":
                            moveType = MoveType.PreDefined;
                            break;
                        case "UserDefined":
                            moveType = MoveType.UserDefined;
                            break;
                    }
                    Profile profile = Profile.Undefined;
                    // "UnDefined", written for non-predefined moves, falls through here to
                    // Profile.Undefined.
                    switch (profileString)
                    {
                        case "Triangular":
                            profile = Profile.Triangular;
                            break;
                        case "Symmetric":
                            profile = Profile.Symmetric;
                            break;
                        case "Asymmetric":
                            profile = Profile.Asymmetric;
                            break;
                    }
                    // Name, type and profile go to the constructor. The remaining values are set
                    // afterwards, so any setter logic in Move runs in the order of the lines
                    // below.
                    Move move = new Move(name, moveType, profile);
                    move.Time = Convert.ToDouble(xmlIn.GetAttribute("Time"), CultureInfo.InvariantCulture);
                    move.Degrees = Convert.ToDouble(xmlIn.GetAttribute("Degrees"), CultureInfo.InvariantCulture);
                    move.Distance = Convert.ToDouble(xmlIn.GetAttribute("Distance"), CultureInfo.InvariantCulture);
                    move.InitialSpeed = Convert.ToDouble(xmlIn.GetAttribute("InitialSpeed"), CultureInfo.InvariantCulture);
                    move.FinalSpeed = Convert.ToDouble(xmlIn.GetAttribute("FinalSpeed"), CultureInfo.InvariantCulture);
                    move.AverageAcc = Convert.ToDouble(xmlIn.GetAttribute("AverageAcc"), CultureInfo.InvariantCulture);
                    move.Ramp = Convert.ToDouble(xmlIn.GetAttribute("Ramp"), CultureInfo.InvariantCulture);
                    move.PercentSineVel = Convert.ToDouble(xmlIn.GetAttribute("PercentSineVel"), CultureInfo.InvariantCulture);
                    move.PercentSineAcc = Convert.ToDouble(xmlIn.GetAttribute("PercentSineAcc"), CultureInfo.InvariantCulture);
                    // A missing boolean attribute becomes false through Convert.ToBoolean(null).
                    move.DistanceInDegrees = Convert.ToBoolean(xmlIn.GetAttribute("DistanceInDegrees"), CultureInfo.InvariantCulture);
                    // Convert.ToBoolean accepts "True" or "False" in any letter case and with
                    // surrounding spaces, but a value such as "1" throws FormatException.
                    move.TimeLocked = Convert.ToBoolean(xmlIn.GetAttribute("TimeLocked"), CultureInfo.InvariantCulture);
                    move.DistanceLocked = Convert.ToBoolean(xmlIn.GetAttribute("DistanceLocked"), CultureInfo.InvariantCulture);
                    move.FinalSpeedLocked = Convert.ToBoolean(xmlIn.GetAttribute("FinalSpeedLocked"), CultureInfo.InvariantCulture);
                    move.AverageAccLocked = Convert.ToBoolean(xmlIn.GetAttribute("AverageAccLocked"), CultureInfo.InvariantCulture);

                    // ActiveLoads follows its Move as a sibling, so a single step reaches it.
                    MoveToNextElement(xmlIn);    // Go into ActiveLoads
                    if (xmlIn.Name != "ActiveLoads")
                        throw new ArgumentException("Element 'ActiveLoads' not found.");
                    // Results are keyed 0, 1, 2 … per move, in file order. Original keys are not
                    // kept.
                    int loadCount = Convert.ToInt32(xmlIn.GetAttribute("LoadCount"), CultureInfo.InvariantCulture);
                    // j starts at 0 for every move, so result keys only have to be unique within
                    // that move's own LoadResultsList.
                    for (int j = 0; j < loadCount; j++)
                    {
                        // Each step lands on one ActiveLoad element. There is no name check, so
                        // LoadCount alone decides how far the reader moves before it expects the
                        // next Move or Loads.
                        MoveToNextElement(xmlIn);
                        // The result is not matched against iLoads here. The Loads section comes
                        // after Moves in the file, so at this point only the saved name and type
                        // are available and kept.
                        string loadName = Convert.ToString(xmlIn.GetAttribute("LoadName"), CultureInfo.InvariantCulture);
                        string mainTypeString = Convert.ToString(xmlIn.GetAttribute("MainType"), CultureInfo.InvariantCulture);
                        // Read before construction because the LoadResult constructor takes it.
                        // Active is the only value set after construction.
                        bool autoSelect = Convert.ToBoolean(xmlIn.GetAttribute("AutoSelect"), CultureInfo.InvariantCulture);
                        MainType mainType = MainType.Undefined;
                        // Types without a case here load as MainType.Undefined.
                        switch (mainTypeString)
                        {
                            case "BallScrew":
                                mainType = MainType.BallScrew;
                                break;
                            case "ToothedBelt":
                                mainType = MainType.ToothedBelt;
                                break;
                            case "TurnTable":
                                mainType = MainType.TurnTable;
                                break;
                            case "RackAndPinion":
                                mainType = MainType.RackAndPinion;
                                break;
                            case "GearBox":
                                mainType = MainType.GearBox;
                                break;
                            case "Coupling":
                                mainType = MainType.Coupling;
                                break;
                            case "Inertia":
                                mainType = MainType.Inertia;
                                break;
                            case "Mass":
                                mainType = MainType.Mass;
                                break;
                            case "Force":
                                mainType = MainType.Force;
                                break;
                            case "Torque":
                                mainType = MainType.Torque;
                                break;
                        }
                        // The mapped MainType is passed in even when it is MainType.Undefined, so
                        // an unrecognised type name still yields a result with its name and flags.
                        LoadResult loadResult = new LoadResult(loadName, mainType, autoSelect);
                        loadResult.Active = Convert.ToBoolean(xmlIn.GetAttribute("Active"), CultureInfo.InvariantCulture);
                        // SortedList.Add throws ArgumentException if the new Move's list already
                        // holds a result at key j.
                        move.LoadResultsList.Add(j, loadResult);
                    }
                    // Moves are keyed by file position. A save followed by a load turns keys like
                    // 3, 7, 9 into 0, 1, 2.
                    moves.MovesList.Add(i, move);
                }

                // Read Loads
                MoveToNextElement(xmlIn);    // Go into Loads!
                if (xmlIn.Name != "Loads")
                    throw new ArgumentException("Element 'Loads' not found.");
                // The moves counter is reused here to hold the number of loads.
                movesCount = Convert.ToInt32(xmlIn.GetAttribute("Count"), CultureInfo.InvariantCulture);
                // For example, with Count 3 and a middle load whose type the switch does not
                // handle, two loads are added, at keys 0 and 2, and iLoads.Count ends up as 2.
                for (int i = 0; i < movesCount; i++)
                {
                    // Lands on the next Load element. No name check is made, so a short Count in
                    // the Moves section shifts every following read.
                    MoveToNextElement(xmlIn);
                    // Read before the switch because every load constructor takes the name as its
                    // only argument.
                    string name = Convert.ToString(xmlIn.GetAttribute("Name"), CultureInfo.InvariantCulture);
                    string typeString = Convert.ToString(xmlIn.GetAttribute("MainType"), CultureInfo.InvariantCulture);
                    // Types without a case here are read past but not added. Their index i is then
                    // missing from iLoads, leaving a gap in the keys.
                    switch (typeString)
                    {
                        case "BallScrew":
                            // The name passes to the constructor. Every other value is assigned
                            // after construction.
                            BallScrew ballScrew = new BallScrew(name);
                            // Convert.ToString returns its string argument as it is, so a missing
                            // ArticleNo leaves the property null rather than an empty string.
                            ballScrew.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                            string brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                            // BallScrew, TurnTable, RackAndPinion and ToothedBelt take Brand as
                            // plain text. Coupling and GearBox map it to an enum.
                            ballScrew.Brand = brand;
                            ballScrew.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                            ballScrew.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                            ballScrew.MovePerRev = Convert.ToDouble(xmlIn.GetAttribute("MovePerRev"), CultureInfo.InvariantCulture);
                            ballScrew.IdleTrq = Convert.ToDouble(xmlIn.GetAttribute("IdleTrq"), CultureInfo.InvariantCulture);
                            ballScrew.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            ballScrew.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                            ballScrew.Backlash = Convert.ToDouble(xmlIn.GetAttribute("Backlash"), CultureInfo.InvariantCulture);
                            ballScrew.Angle = Convert.ToDouble(xmlIn.GetAttribute("Angle"), CultureInfo.InvariantCulture);
                            ballScrew.BallScrewGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            ballScrew.BallScrewGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("CylinderHeight"), CultureInfo.InvariantCulture);
                            ballScrew.BallScrewGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("OuterDiameter"), CultureInfo.InvariantCulture);
                            ballScrew.BallScrewGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("InnerDiameter"), CultureInfo.InvariantCulture);
                            string material = Convert.ToString(xmlIn.GetAttribute("Material"), CultureInfo.InvariantCulture);
                            // An unknown or missing material leaves whatever Material the geometry
                            // got from the constructor; there is no default case.
                            switch (material)
                            {
                                case "Steel":
                                    ballScrew.BallScrewGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    ballScrew.BallScrewGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    ballScrew.BallScrewGeometry.Material = Material.Plastic;
                                    break;
                            }
                            ballScrew.BallScrewGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("PartMass"), CultureInfo.InvariantCulture);
                            ballScrew.BallScrewGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("PartInertia"), CultureInfo.InvariantCulture);
                            string type = Convert.ToString(xmlIn.GetAttribute("InpType"), CultureInfo.InvariantCulture);
                            // Unlike Material, the interface switches always assign, and fall back
                            // to MechInterface.Undefined.
                            switch (type)
                            {
                                case "SmoothShaft":
                                    ballScrew.InpType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    ballScrew.InpType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    ballScrew.InpType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    ballScrew.InpType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    ballScrew.InpType = MechInterface.Flange;
                                    break;
                                default:
                                    ballScrew.InpType = MechInterface.Undefined;
                                    break;
                            }
                            // The input limits are read after the input type switch and are kept
                            // as saved, whatever type name was found.
                            ballScrew.InpMinDia = Convert.ToDouble(xmlIn.GetAttribute("InpMinDia"), CultureInfo.InvariantCulture);
                            ballScrew.InpMaxDia = Convert.ToDouble(xmlIn.GetAttribute("InpMaxDia"), CultureInfo.InvariantCulture);
                            ballScrew.InpRadFrc = Convert.ToDouble(xmlIn.GetAttribute("InpRadFrc"), CultureInfo.InvariantCulture);
                            ballScrew.InpAxFrc = Convert.ToDouble(xmlIn.GetAttribute("InpAxFrc"), CultureInfo.InvariantCulture);
                            ballScrew.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                            ballScrew.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                            ballScrew.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                            ballScrew.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                            ballScrew.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                            ballScrew.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                            ballScrew.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                            ballScrew.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);
                            // The key is the element's position in the file, not a key saved with
                            // the load.
                            iLoads.Add(i, ballScrew);
                            // Each handled case ends right after its Add, so a known type always
                            // adds exactly one entry at key i.
                            break;
                        // Same reads as the ball-screw case, in the same order, but into
                        // TurnTableGeometry.
                        case "TurnTable":
                            TurnTable turnTable = new TurnTable(name);
                            turnTable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                            // brand, material and type were declared in the ball-screw section. A
                            // switch block is one scope, so later sections reuse these variables
                            // and assign them before reading them.
                            brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                            turnTable.Brand = brand;
                            turnTable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                            turnTable.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                            turnTable.MovePerRev = Convert.ToDouble(xmlIn.GetAttribute("MovePerRev"), CultureInfo.InvariantCulture);
                            turnTable.IdleTrq = Convert.ToDouble(xmlIn.GetAttribute("IdleTrq"), CultureInfo.InvariantCulture);
                            turnTable.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            turnTable.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                            turnTable.Backlash = Convert.ToDouble(xmlIn.GetAttribute("Backlash"), CultureInfo.InvariantCulture);
                            turnTable.Angle = Convert.ToDouble(xmlIn.GetAttribute("Angle"), CultureInfo.InvariantCulture);
                            turnTable.TurnTableGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            turnTable.TurnTableGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("CylinderHeight"), CultureInfo.InvariantCulture);
                            turnTable.TurnTableGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("OuterDiameter"), CultureInfo.InvariantCulture);
                            turnTable.TurnTableGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("InnerDiameter"), CultureInfo.InvariantCulture);
                            material = Convert.ToString(xmlIn.GetAttribute("Material"), CultureInfo.InvariantCulture);
                            switch (material)
                            {
                                case "Steel":
                                    turnTable.TurnTableGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    turnTable.TurnTableGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    turnTable.TurnTableGeometry.Material = Material.Plastic;
                                    break;
                            }
                            turnTable.TurnTableGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("PartMass"), CultureInfo.InvariantCulture);
                            turnTable.TurnTableGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("PartInertia"), CultureInfo.InvariantCulture);
                            type = Convert.ToString(xmlIn.GetAttribute("InpType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    turnTable.InpType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    turnTable.InpType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    turnTable.InpType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    turnTable.InpType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    turnTable.InpType = MechInterface.Flange;
                                    break;
                                default:
                                    turnTable.InpType = MechInterface.Undefined;
                                    break;
                            }
                            turnTable.InpMinDia = Convert.ToDouble(xmlIn.GetAttribute("InpMinDia"), CultureInfo.InvariantCulture);
                            turnTable.InpMaxDia = Convert.ToDouble(xmlIn.GetAttribute("InpMaxDia"), CultureInfo.InvariantCulture);
                            turnTable.InpRadFrc = Convert.ToDouble(xmlIn.GetAttribute("InpRadFrc"), CultureInfo.InvariantCulture);
                            turnTable.InpAxFrc = Convert.ToDouble(xmlIn.GetAttribute("InpAxFrc"), CultureInfo.InvariantCulture);
                            turnTable.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                            turnTable.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                            turnTable.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                            turnTable.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                            turnTable.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                            turnTable.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                            turnTable.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                            turnTable.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);
                            // Keyed by file position like every other load.
                            iLoads.Add(i, turnTable);
                            break;
                        // Mirrors the ball-screw and turntable cases, with RackAndPinionGeometry
                        // as the target.
                        case "RackAndPinion":
                            RackAndPinion rackAndPinion = new RackAndPinion(name);
                            rackAndPinion.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                            brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                            rackAndPinion.Brand = brand;
                            rackAndPinion.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                            rackAndPinion.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                            rackAndPinion.MovePerRev = Convert.ToDouble(xmlIn.GetAttribute("MovePerRev"), CultureInfo.InvariantCulture);
                            rackAndPinion.IdleTrq = Convert.ToDouble(xmlIn.GetAttribute("IdleTrq"), CultureInfo.InvariantCulture);
                            rackAndPinion.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            rackAndPinion.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                            rackAndPinion.Backlash = Convert.ToDouble(xmlIn.GetAttribute("Backlash"), CultureInfo.InvariantCulture);
                            rackAndPinion.Angle = Convert.ToDouble(xmlIn.GetAttribute("Angle"), CultureInfo.InvariantCulture);
                            rackAndPinion.RackAndPinionGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            rackAndPinion.RackAndPinionGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("CylinderHeight"), CultureInfo.InvariantCulture);
                            rackAndPinion.RackAndPinionGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("OuterDiameter"), CultureInfo.InvariantCulture);
                            rackAndPinion.RackAndPinionGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("InnerDiameter"), CultureInfo.InvariantCulture);
                            material = Convert.ToString(xmlIn.GetAttribute("Material"), CultureInfo.InvariantCulture);
                            switch (material)
                            {
                                case "Steel":
                                    rackAndPinion.RackAndPinionGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    rackAndPinion.RackAndPinionGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    rackAndPinion.RackAndPinionGeometry.Material = Material.Plastic;
                                    break;
                            }
                            rackAndPinion.RackAndPinionGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("PartMass"), CultureInfo.InvariantCulture);
                            rackAndPinion.RackAndPinionGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("PartInertia"), CultureInfo.InvariantCulture);
                            type = Convert.ToString(xmlIn.GetAttribute("InpType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    rackAndPinion.InpType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    rackAndPinion.InpType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    rackAndPinion.InpType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    rackAndPinion.InpType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    rackAndPinion.InpType = MechInterface.Flange;
                                    break;
                                default:
                                    rackAndPinion.InpType = MechInterface.Undefined;
                                    break;
                            }
                            rackAndPinion.InpMinDia = Convert.ToDouble(xmlIn.GetAttribute("InpMinDia"), CultureInfo.InvariantCulture);
                            rackAndPinion.InpMaxDia = Convert.ToDouble(xmlIn.GetAttribute("InpMaxDia"), CultureInfo.InvariantCulture);
                            rackAndPinion.InpRadFrc = Convert.ToDouble(xmlIn.GetAttribute("InpRadFrc"), CultureInfo.InvariantCulture);
                            rackAndPinion.InpAxFrc = Convert.ToDouble(xmlIn.GetAttribute("InpAxFrc"), CultureInfo.InvariantCulture);
                            rackAndPinion.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                            rackAndPinion.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                            rackAndPinion.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                            rackAndPinion.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                            rackAndPinion.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                            rackAndPinion.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                            rackAndPinion.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                            rackAndPinion.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, rackAndPinion);
                            break;
                        // Reads the common block like the ball-screw case, then fills two geometry
                        // blocks from the DriveWheel_ and LoadWheel_ attributes.
                        case "ToothedBelt":
                            ToothedBelt toothedBelt = new ToothedBelt(name);
                            toothedBelt.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                            brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                            toothedBelt.Brand = brand;
                            toothedBelt.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                            toothedBelt.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                            toothedBelt.MovePerRev = Convert.ToDouble(xmlIn.GetAttribute("MovePerRev"), CultureInfo.InvariantCulture);
                            toothedBelt.IdleTrq = Convert.ToDouble(xmlIn.GetAttribute("IdleTrq"), CultureInfo.InvariantCulture);
                            toothedBelt.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            toothedBelt.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                            toothedBelt.Backlash = Convert.ToDouble(xmlIn.GetAttribute("Backlash"), CultureInfo.InvariantCulture);
                            toothedBelt.Angle = Convert.ToDouble(xmlIn.GetAttribute("Angle"), CultureInfo.InvariantCulture);
                            // These prefixed names must match the ones SaveAsXml writes for the
                            // two belt wheels.
                            toothedBelt.DriveWheelGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("DriveWheel_ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            toothedBelt.DriveWheelGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("DriveWheel_CylinderHeight"), CultureInfo.InvariantCulture);
                            toothedBelt.DriveWheelGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("DriveWheel_OuterDiameter"), CultureInfo.InvariantCulture);
                            toothedBelt.DriveWheelGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("DriveWheel_InnerDiameter"), CultureInfo.InvariantCulture);
                            // Each wheel has its own material switch. An unknown name leaves only
                            // that wheel's constructor material in place and does not touch the
                            // other wheel.
                            material = Convert.ToString(xmlIn.GetAttribute("DriveWheel_Material"), CultureInfo.InvariantCulture);
                            switch (material)
                            {
                                case "Steel":
                                    toothedBelt.DriveWheelGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    toothedBelt.DriveWheelGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    toothedBelt.DriveWheelGeometry.Material = Material.Plastic;
                                    break;
                            }
                            toothedBelt.DriveWheelGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("DriveWheel_PartMass"), CultureInfo.InvariantCulture);
                            toothedBelt.DriveWheelGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("DriveWheel_PartInertia"), CultureInfo.InvariantCulture);
                            // The load-wheel block repeats the drive-wheel reads one for one, with
                            // the other prefix.
                            toothedBelt.LoadWheelGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("LoadWheel_ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            toothedBelt.LoadWheelGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("LoadWheel_CylinderHeight"), CultureInfo.InvariantCulture);
                            toothedBelt.LoadWheelGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("LoadWheel_OuterDiameter"), CultureInfo.InvariantCulture);
                            toothedBelt.LoadWheelGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("LoadWheel_InnerDiameter"), CultureInfo.InvariantCulture);
                            material = Convert.ToString(xmlIn.GetAttribute("LoadWheel_Material"), CultureInfo.InvariantCulture);
                            switch (material)
                            {
                                case "Steel":
                                    toothedBelt.LoadWheelGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    toothedBelt.LoadWheelGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    toothedBelt.LoadWheelGeometry.Material = Material.Plastic;
                                    break;
                            }
                            toothedBelt.LoadWheelGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("LoadWheel_PartMass"), CultureInfo.InvariantCulture);
                            toothedBelt.LoadWheelGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("LoadWheel_PartInertia"), CultureInfo.InvariantCulture);
                            // The belt has only an input interface, matching the write side.
                            type = Convert.ToString(xmlIn.GetAttribute("InpType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    toothedBelt.InpType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    toothedBelt.InpType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    toothedBelt.InpType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    toothedBelt.InpType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    toothedBelt.InpType = MechInterface.Flange;
                                    break;
                                default:
                                    toothedBelt.InpType = MechInterface.Undefined;
                                    break;
                            }
                            toothedBelt.InpMinDia = Convert.ToDouble(xmlIn.GetAttribute("InpMinDia"), CultureInfo.InvariantCulture);
                            toothedBelt.InpMaxDia = Convert.ToDouble(xmlIn.GetAttribute("InpMaxDia"), CultureInfo.InvariantCulture);
                            toothedBelt.InpRadFrc = Convert.ToDouble(xmlIn.GetAttribute("InpRadFrc"), CultureInfo.InvariantCulture);
                            toothedBelt.InpAxFrc = Convert.ToDouble(xmlIn.GetAttribute("InpAxFrc"), CultureInfo.InvariantCulture);
                            toothedBelt.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                            toothedBelt.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                            toothedBelt.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                            toothedBelt.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                            toothedBelt.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                            toothedBelt.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                            toothedBelt.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                            toothedBelt.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, toothedBelt);
                            break;
                        // Coupling reads a single geometry from unprefixed names and no MovePerRev
                        // or Angle, and it reads both InpType and OutType.
                        case "Coupling":
                            Coupling coupling = new Coupling(name);
                            coupling.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                            brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                            // Only the exact, case-sensitive text "Aluflex" maps to a known
                            // coupling brand. Every other value, including a missing one, becomes
                            // CouplingBrand.Undefined.
                            switch (brand)
                            {
                                case "Aluflex":
                                    coupling.Brand = CouplingBrand.AluFlex;
                                    break;
                                default:
                                    coupling.Brand = CouplingBrand.Undefined;
                                    break;
                            }
                            coupling.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                            coupling.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                            coupling.IdleTrq = Convert.ToDouble(xmlIn.GetAttribute("IdleTrq"), CultureInfo.InvariantCulture);
                            coupling.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            coupling.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                            coupling.Backlash = Convert.ToDouble(xmlIn.GetAttribute("Backlash"), CultureInfo.InvariantCulture);
                            // The coupling geometry uses the same unprefixed names as the
                            // ball-screw, turntable and inertia cases.
                            coupling.CouplingGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            coupling.CouplingGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("CylinderHeight"), CultureInfo.InvariantCulture);
                            coupling.CouplingGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("OuterDiameter"), CultureInfo.InvariantCulture);
                            coupling.CouplingGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("InnerDiameter"), CultureInfo.InvariantCulture);
                            material = Convert.ToString(xmlIn.GetAttribute("Material"), CultureInfo.InvariantCulture);
                            switch (material)
                            {
                                case "Steel":
                                    coupling.CouplingGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    coupling.CouplingGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    coupling.CouplingGeometry.Material = Material.Plastic;
                                    break;
                            }
                            coupling.CouplingGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("PartMass"), CultureInfo.InvariantCulture);
                            coupling.CouplingGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("PartInertia"), CultureInfo.InvariantCulture);
                            type = Convert.ToString(xmlIn.GetAttribute("InpType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    coupling.InpType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    coupling.InpType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    coupling.InpType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    coupling.InpType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    coupling.InpType = MechInterface.Flange;
                                    break;
                                default:
                                    coupling.InpType = MechInterface.Undefined;
                                    break;
                            }
                            coupling.InpMinDia = Convert.ToDouble(xmlIn.GetAttribute("InpMinDia"), CultureInfo.InvariantCulture);
                            coupling.InpMaxDia = Convert.ToDouble(xmlIn.GetAttribute("InpMaxDia"), CultureInfo.InvariantCulture);
                            coupling.InpRadFrc = Convert.ToDouble(xmlIn.GetAttribute("InpRadFrc"), CultureInfo.InvariantCulture);
                            coupling.InpAxFrc = Convert.ToDouble(xmlIn.GetAttribute("InpAxFrc"), CultureInfo.InvariantCulture);
                            // OutType uses the same five names and the same fallback as InpType.
                            // Only the Coupling and GearBox cases and the motor read an output
                            // side.
                            type = Convert.ToString(xmlIn.GetAttribute("OutType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    coupling.OutType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    coupling.OutType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    coupling.OutType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    coupling.OutType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    coupling.OutType = MechInterface.Flange;
                                    break;
                                default:
                                    coupling.OutType = MechInterface.Undefined;
                                    break;
                            }
                            coupling.OutMinDia = Convert.ToDouble(xmlIn.GetAttribute("OutMinDia"), CultureInfo.InvariantCulture);
                            coupling.OutMaxDia = Convert.ToDouble(xmlIn.GetAttribute("OutMaxDia"), CultureInfo.InvariantCulture);
                            coupling.OutRadFrc = Convert.ToDouble(xmlIn.GetAttribute("OutRadFrc"), CultureInfo.InvariantCulture);
                            coupling.OutAxFrc = Convert.ToDouble(xmlIn.GetAttribute("OutAxFrc"), CultureInfo.InvariantCulture);
                            coupling.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                            coupling.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                            coupling.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                            coupling.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                            coupling.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                            coupling.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                            coupling.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                            coupling.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, coupling);
                            break;
                        // GearBox reads no geometry. Its extra values are AutoSelect, Campaign and
                        // Gearing.
                        case "GearBox":
                            GearBox gearBox = new GearBox(name);
                            // AutoSelect is restored here for gearboxes.
                            gearBox.AutoSelect = Convert.ToBoolean(xmlIn.GetAttribute("AutoSelect"), CultureInfo.InvariantCulture);
                            gearBox.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                            brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                            // Only the exact text "Wittenstein" maps to a known brand. Anything
                            // else becomes GearBoxBrand.Undefined.
                            switch (brand)
                            {
                                case "Wittenstein":
                                    gearBox.Brand = GearBoxBrand.Wittenstein;
                                    break;
                                default:
                                    gearBox.Brand = GearBoxBrand.Undefined;
                                    break;
                            }
                            gearBox.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                            gearBox.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                            gearBox.Campaign = Convert.ToBoolean(xmlIn.GetAttribute("Campaign"), CultureInfo.InvariantCulture);
                            // Read as a plain double with no range check, so 0 or a negative value
                            // loads as it is.
                            gearBox.Gearing = Convert.ToDouble(xmlIn.GetAttribute("Gearing"), CultureInfo.InvariantCulture);
                            gearBox.IdleTrq = Convert.ToDouble(xmlIn.GetAttribute("IdleTrq"), CultureInfo.InvariantCulture);
                            gearBox.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            gearBox.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                            gearBox.Backlash = Convert.ToDouble(xmlIn.GetAttribute("Backlash"), CultureInfo.InvariantCulture);
                            // GearBox reads both interface sides, each with the five-name switch
                            // and the Undefined fallback.
                            type = Convert.ToString(xmlIn.GetAttribute("InpType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    gearBox.InpType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    gearBox.InpType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    gearBox.InpType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    gearBox.InpType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    gearBox.InpType = MechInterface.Flange;
                                    break;
                                default:
                                    gearBox.InpType = MechInterface.Undefined;
                                    break;
                            }
                            gearBox.InpMinDia = Convert.ToDouble(xmlIn.GetAttribute("InpMinDia"), CultureInfo.InvariantCulture);
                            gearBox.InpMaxDia = Convert.ToDouble(xmlIn.GetAttribute("InpMaxDia"), CultureInfo.InvariantCulture);
                            gearBox.InpRadFrc = Convert.ToDouble(xmlIn.GetAttribute("InpRadFrc"), CultureInfo.InvariantCulture);
                            gearBox.InpAxFrc = Convert.ToDouble(xmlIn.GetAttribute("InpAxFrc"), CultureInfo.InvariantCulture);
                            type = Convert.ToString(xmlIn.GetAttribute("OutType"), CultureInfo.InvariantCulture);
                            switch (type)
                            {
                                case "SmoothShaft":
                                    gearBox.OutType = MechInterface.SmoothShaft;
                                    break;
                                case "KeyedShaft":
                                    gearBox.OutType = MechInterface.KeyedShaft;
                                    break;
                                case "SmoothHollow":
                                    gearBox.OutType = MechInterface.SmoothHollow;
                                    break;
                                case "KeyedHollow":
                                    gearBox.OutType = MechInterface.KeyedHollow;
                                    break;
                                case "Flange":
                                    gearBox.OutType = MechInterface.Flange;
                                    break;
                                default:
                                    gearBox.OutType = MechInterface.Undefined;
                                    break;
                            }
                            gearBox.OutMinDia = Convert.ToDouble(xmlIn.GetAttribute("OutMinDia"), CultureInfo.InvariantCulture);
                            gearBox.OutMaxDia = Convert.ToDouble(xmlIn.GetAttribute("OutMaxDia"), CultureInfo.InvariantCulture);
                            gearBox.OutRadFrc = Convert.ToDouble(xmlIn.GetAttribute("OutRadFrc"), CultureInfo.InvariantCulture);
                            gearBox.OutAxFrc = Convert.ToDouble(xmlIn.GetAttribute("OutAxFrc"), CultureInfo.InvariantCulture);
                            gearBox.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                            gearBox.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                            gearBox.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                            gearBox.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                            gearBox.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                            gearBox.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                            gearBox.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                            gearBox.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, gearBox);
                            break;
                        // The simple types read one value each and, like the others, are added at
                        // key i.
                        case "Mass":
                            LoadMass loadMass = new LoadMass(name);
                            loadMass.Mass = Convert.ToDouble(xmlIn.GetAttribute("Mass"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, loadMass);
                            break;
                        // Reads Inertia and then the unprefixed geometry names that the save side
                        // writes for inertia loads.
                        case "Inertia":
                            LoadInertia loadInertia = new LoadInertia(name);
                            // Inertia here is the stored value. The geometry fields below are
                            // loaded as saved and are not recalculated in this method.
                            loadInertia.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                            loadInertia.InertiaGeometry.ManualInertiaCalc = Convert.ToBoolean(xmlIn.GetAttribute("ManualInertiaCalc"), CultureInfo.InvariantCulture);
                            loadInertia.InertiaGeometry.CylinderHeight = Convert.ToDouble(xmlIn.GetAttribute("CylinderHeight"), CultureInfo.InvariantCulture);
                            loadInertia.InertiaGeometry.OuterDiameter = Convert.ToDouble(xmlIn.GetAttribute("OuterDiameter"), CultureInfo.InvariantCulture);
                            loadInertia.InertiaGeometry.InnerDiameter = Convert.ToDouble(xmlIn.GetAttribute("InnerDiameter"), CultureInfo.InvariantCulture);
                            material = Convert.ToString(xmlIn.GetAttribute("Material"), CultureInfo.InvariantCulture);
                            switch (material)
                            {
                                case "Steel":
                                    loadInertia.InertiaGeometry.Material = Material.Steel;
                                    break;
                                case "Aluminum":
                                    loadInertia.InertiaGeometry.Material = Material.Aluminum;
                                    break;
                                case "Plastic":
                                    loadInertia.InertiaGeometry.Material = Material.Plastic;
                                    break;
                            }
                            loadInertia.InertiaGeometry.PartMass = Convert.ToDouble(xmlIn.GetAttribute("PartMass"), CultureInfo.InvariantCulture);
                            loadInertia.InertiaGeometry.PartInertia = Convert.ToDouble(xmlIn.GetAttribute("PartInertia"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, loadInertia);
                            break;
                        // Force reads only its single value besides the name.
                        case "Force":
                            LoadForce loadForce = new LoadForce(name);
                            loadForce.Force = Convert.ToDouble(xmlIn.GetAttribute("Force"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, loadForce);
                            break;
                        // Torque reads only its single value besides the name.
                        case "Torque":
                            LoadTorque loadTorque = new LoadTorque(name);
                            loadTorque.Torque = Convert.ToDouble(xmlIn.GetAttribute("Torque"), CultureInfo.InvariantCulture);
                            iLoads.Add(i, loadTorque);
                            break;
                    }
                }

                // Read Motor
                MoveToNextElement(xmlIn);    // Go into Motor!
                if (xmlIn.Name != "Motor")
                    throw new ArgumentException("Element 'Motor' not found.");
                // The file stores no motor name, so it is always set to "Motor".
                motor.Name = "Motor";
                // The caller's Motor object is overwritten field by field, not reset first.
                // Attributes absent from the file still overwrite it with conversion defaults:
                // false for booleans, 0 for doubles and null for strings.
                motor.AutoSelect = Convert.ToBoolean(xmlIn.GetAttribute("AutoSelect"), CultureInfo.InvariantCulture);
                motor.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                // The Brand text is read, but the motor brand is always set to Brand.TORRAVIO,
                // whatever the file holds.
                string brandMotor = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                motor.Brand = Brand.TORRAVIO;
                motor.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                // Price and the motor values after it use the same invariant parsing as the loads.
                motor.Price = Convert.ToDouble(xmlIn.GetAttribute("Price"), CultureInfo.InvariantCulture);
                motor.Campaign = Convert.ToBoolean(xmlIn.GetAttribute("Campaign"), CultureInfo.InvariantCulture);
                motor.InertiaRatio = Convert.ToDouble(xmlIn.GetAttribute("InertiaRatio"), CultureInfo.InvariantCulture);
                motor.Inertia = Convert.ToDouble(xmlIn.GetAttribute("Inertia"), CultureInfo.InvariantCulture);
                motor.Eff = Convert.ToDouble(xmlIn.GetAttribute("Eff"), CultureInfo.InvariantCulture);
                motor.Resolution = Convert.ToDouble(xmlIn.GetAttribute("Resolution"), CultureInfo.InvariantCulture);
                // For example, "Flange" sets MechInterface.Flange, while a missing attribute gives
                // null, which matches no case and sets Undefined.
                string motorOutType = Convert.ToString(xmlIn.GetAttribute("OutType"), CultureInfo.InvariantCulture);
                switch (motorOutType)
                {
                    case "SmoothShaft":
                        motor.OutType = MechInterface.SmoothShaft;
                        break;
                    case "KeyedShaft":
                        motor.OutType = MechInterface.KeyedShaft;
                        break;
                    case "SmoothHollow":
                        motor.OutType = MechInterface.SmoothHollow;
                        break;
                    case "KeyedHollow":
                        motor.OutType = MechInterface.KeyedHollow;
                        break;
                    case "Flange":
                        motor.OutType = MechInterface.Flange;
                        break;
                    default:
                        motor.OutType = MechInterface.Undefined;
                        break;
                }
                // The output limits are assigned after OutType and are kept as saved, whatever
                // type was found.
                motor.OutMinDia = Convert.ToDouble(xmlIn.GetAttribute("OutMinDia"), CultureInfo.InvariantCulture);
                motor.OutMaxDia = Convert.ToDouble(xmlIn.GetAttribute("OutMaxDia"), CultureInfo.InvariantCulture);
                motor.OutRadFrc = Convert.ToDouble(xmlIn.GetAttribute("OutRadFrc"), CultureInfo.InvariantCulture);
                motor.OutAxFrc = Convert.ToDouble(xmlIn.GetAttribute("OutAxFrc"), CultureInfo.InvariantCulture);
                motor.MaxTrq = Convert.ToDouble(xmlIn.GetAttribute("MaxTrq"), CultureInfo.InvariantCulture);
                motor.MaxTrqDur = Convert.ToDouble(xmlIn.GetAttribute("MaxTrqDur"), CultureInfo.InvariantCulture);
                motor.TrqED = Convert.ToDouble(xmlIn.GetAttribute("TrqED"), CultureInfo.InvariantCulture);
                motor.NomTrq = Convert.ToDouble(xmlIn.GetAttribute("NomTrq"), CultureInfo.InvariantCulture);
                motor.MaxSpd = Convert.ToDouble(xmlIn.GetAttribute("MaxSpd"), CultureInfo.InvariantCulture);
                motor.MaxSpdDur = Convert.ToDouble(xmlIn.GetAttribute("MaxSpdDur"), CultureInfo.InvariantCulture);
                motor.SpdED = Convert.ToDouble(xmlIn.GetAttribute("SpdED"), CultureInfo.InvariantCulture);
                motor.NomSpd = Convert.ToDouble(xmlIn.GetAttribute("NomSpd"), CultureInfo.InvariantCulture);

                // Read Accessories
                MoveToNextElement(xmlIn);    // Go into Accessories!
                // This is the only optional section. If the next element is not Accessories, no
                // exception is thrown, and every accessory keeps its current ArticleNo and
                // Description.
                if (xmlIn.Name == "Accessories")
                {
                    // Count may be larger than the number of Accessory elements, because save
                    // skips entries without an article number. Steps past the end of the document
                    // return false and leave the reader on the last node read. That node may be
                    // the final Accessory again, so it can be applied more than once, which gives
                    // the same result.
                    movesCount = Convert.ToInt32(xmlIn.GetAttribute("Count"), CultureInfo.InvariantCulture);
                    // For example, 16 slots of which 3 have article numbers are saved with Count
                    // 16 and three Accessory elements, so this loop makes 16 steps.
                    for (int i = 0; i < movesCount; i++)
                    {
                        // There is no name check on the element reached, so the MainType attribute
                        // alone decides which slot is written.
                        MoveToNextElement(xmlIn);
                        // Read from the current node. Where that node has no MainType attribute,
                        // the value is null and no case matches, so nothing is written.
                        string typeString = Convert.ToString(xmlIn.GetAttribute("MainType"), CultureInfo.InvariantCulture);
                        // Each type name maps to a fixed key in iAccessories: EncoderCable 0,
                        // MotorCable 1, BrakeCable 2, Drive 3, BrakeResistor 4, EMCFilter 5,
                        // DCFilter 6, Battery 7, Safety 8, IOCard 9, IOCable 10, BusCable 11,
                        // Controller 12, ExtensionCard 13, ExtensionCable 14, ExtensionTerminal
                        // 15. A missing key throws KeyNotFoundException, and an object of another
                        // type throws InvalidCastException. Unknown type names are ignored.
                        switch (typeString)
                        {
                            case "EncoderCable":
                                // Updates the existing object in place, so anything else that
                                // holds this accessory sees the loaded values.
                                Cable encoderCable = (Cable)iAccessories[0];
                                encoderCable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                encoderCable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                string brand = Convert.ToString(xmlIn.GetAttribute("Brand"), CultureInfo.InvariantCulture);
                                // The Brand text read above is not used; the brand is always set
                                // to Brand.TORRAVIO.
                                encoderCable.Brand = Brand.TORRAVIO;
                                break;
                            // This case and every later one restore only ArticleNo and
                            // Description. The encoder cable case alone also sets Brand.
                            case "MotorCable":
                                Cable motorCable = (Cable)iAccessories[1];
                                motorCable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                motorCable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "BrakeCable":
                                Cable brakeCable = (Cable)iAccessories[2];
                                brakeCable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                brakeCable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            // Slots 3 to 6 are cast to Drive, BrakeResistor and Filter, so those
                            // slots must hold objects of exactly those types, or derived ones.
                            case "Drive":
                                Drive drive = (Drive)iAccessories[3];
                                drive.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                drive.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "BrakeResistor":
                                BrakeResistor brakeResistor = (BrakeResistor)iAccessories[4];
                                brakeResistor.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                brakeResistor.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "EMCFilter":
                                Filter emcFilter = (Filter)iAccessories[5];
                                emcFilter.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                emcFilter.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "DCFilter":
                                Filter dcFilter = (Filter)iAccessories[6];
                                dcFilter.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                dcFilter.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            // Slots 7 to 15 are all cast to Option.
                            case "Battery":
                                Option battery = (Option)iAccessories[7];
                                battery.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                battery.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "Safety":
                                Option safety = (Option)iAccessories[8];
                                safety.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                safety.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "IOCard":
                                Option iocard = (Option)iAccessories[9];
                                iocard.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                iocard.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "IOCable":
                                Option iocable = (Option)iAccessories[10];
                                iocable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                iocable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "BusCable":
                                Option buscable = (Option)iAccessories[11];
                                buscable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                buscable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "Controller":
                                Option controller = (Option)iAccessories[12];
                                controller.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                controller.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            // The extension slots follow the same pattern as the options above, at
                            // fixed keys 13 to 15.
                            case "ExtensionCard":
                                Option extCard = (Option)iAccessories[13];
                                extCard.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                extCard.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "ExtensionCable":
                                Option extCable = (Option)iAccessories[14];
                                extCable.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                extCable.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                            case "ExtensionTerminal":
                                Option extTer = (Option)iAccessories[15];
                                extTer.ArticleNo = Convert.ToString(xmlIn.GetAttribute("ArticleNo"), CultureInfo.InvariantCulture);
                                extTer.Description = Convert.ToString(xmlIn.GetAttribute("Description"), CultureInfo.InvariantCulture);
                                break;
                        }
                    }
                }

                // XmlTextReader.Close also closes the underlying stream. Pass false when the
                // caller goes on reading from the same stream.
                if (closeStream)
                    xmlIn.Close();
            }



            /// <summary>
            /// Advances one node and then skips any run of end tags. It stops on the next start
            /// element, or on any other node type such as a comment or the declaration. It returns
            /// false only when the stream ends. Most callers ignore the result and check the
            /// element name instead.
            /// </summary>
            private static bool MoveToNextElement(XmlTextReader xmlIn)
            {
                // When Read returns false, the method returns at once. Callers that ignore the
                // result carry on from wherever the reader stopped.
                if (!xmlIn.Read())
                    return (false);

                // Empty elements such as <Move .../> produce no EndElement node, so only explicit
                // closing tags are skipped here.
                while (xmlIn.NodeType == XmlNodeType.EndElement)
                {
                    // A run of closing tags, such as the end of the last ActiveLoads followed by
                    // the end of Moves, is consumed in one call.
                    if (!xmlIn.Read())
                        return (false);
                }
                // The node reached may be a start element, a comment or the declaration. Callers
                // tell these apart only by Name.
                return (true);
            }


            /// <summary>
            /// True for the current version or any listed compatible version. Comparison is exact
            /// and case-sensitive. With the compatible list empty, only "1.0" passes.
            /// </summary>
            private static bool IsFormatVersionValid(string formatVersion)
            {
                // For example, "1.0" returns here. Any other text goes on to the compatible list.
                if (formatVersion == ConfigFileVersion)
                    return true;

                // The list is empty, so this loop body never runs, and every version other than
                // ConfigFileVersion reaches the final false.
                foreach (string version in CompatibleConfigFileVersions)
                {
                    if (version == formatVersion)
                        return true;
                }
                return false;
            }
        }

    }
}
