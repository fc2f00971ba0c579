/*
 * Turns keyed samples into display geometry, evaluates element paths, and builds readable text for
 * many model types. CreatePolylines and CreateMeshes check the data type, pass the samples through
 * EnsureAttached, and group them by key. Each section or body is then matched to a group through
 * the IKeyedData attached to it under dataType. Matched sections become polylines or swept
 * surfaces, and matched bodies become meshes whose vertices are moved by per-vertex offsets scaled
 * by zoomFactor. The Describe overloads return a cached text on null input and otherwise fill
 * StringCache format strings, and DescribeDynamic picks the overload from the run-time type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Sailing;
using Common;
using Computation;
using Data;
using Dimensions;
using Elements;
using Entries;
using Geometry;
using Instruments.Quotes;
using Items;
using Links;
using Model;
using Resources;
using Topology;
using Validation;
using Logging;
using Geometry.Operations;
using Profiles;

namespace Descriptions
{
    public static partial class DescriptionExtensions
    {
        /// <summary>
        /// Returns an empty list after logging an error when dataType is null or does not implement
        /// IKeyedData. A section with no attached keyed data is skipped with a warning, and a
        /// section whose key has no samples is skipped with no log. Output follows the order of
        /// sections, and in swept mode one section can add several surfaces.
        /// </summary>
        public static List<Shape> CreatePolylines(this List<Section> sections, List<Sample> samples, Type dataType, object data, double zoomFactor = 1.0, bool isSwept = false)
        {
            // This check must come first, because the error message in the next branch reads
            // dataType.Name and would throw on null.
            if (dataType == null)
            {
                Logger.Error(StringCache.GetMissingTypeText());
                return new List<Shape>();
            }
            if (!typeof(IKeyedData).IsAssignableFrom(dataType))
            {
                Logger.Error(StringCache.GetText356() + dataType.Name + StringCache.GetText357() + typeof(IKeyedData).Name + StringCache.GetText358());
                return new List<Shape>();
            }

            // All later steps use the list returned by EnsureAttached, not the list the caller
            // passed in.
            samples = EnsureAttached(samples, data);

            var shapeList = new List<Shape>();
            // Grouping before ToDictionary collects samples that share a key into one entry.
            // Without it, a duplicate key would make ToDictionary throw.
            var sampleDic = samples.GroupBy(p => p.Key).ToDictionary(p => p.Key);

            // Logged once per call, before any section is processed, not once per section.
            if (isSwept) Logger.Warning(StringCache.GetSweptModeText());

            foreach (var section in sections)
            {
                // The attached data is looked up by the requested dataType, so the same section
                // can carry keys for several data types.
                var keyed = AttachedData.Get<IKeyedData>(section, dataType);
                if (keyed == null) Logger.Warning(StringCache.GetMissingSectionDataText());
                else
                {
                    // The key is turned into a string so it can be matched against the string keys
                    // of the sample dictionary.
                    var key = keyed.Key.ToString();
                    if (sampleDic.TryGetValue(key, out var sampleGroup))
                    {
                        // The copy is sorted with Sample's default comparer, so Sample must be
                        // comparable or List.Sort throws. The sorted order becomes the order of
                        // polyline points and of swept curves.
                        var sortedSamples = sampleGroup.ToList();
                        sortedSamples.Sort();
                        if (isSwept) shapeList.AddRange(BuildSweptSurfaces(section, sortedSamples, zoomFactor));
                        else shapeList.Add(BuildPolyline(section, sortedSamples, zoomFactor));
                    }
                }
            }
            return shapeList;
        }

        /// <summary>
        /// Follows the same checks and key matching as CreatePolylines, but each body yields at
        /// most one mesh. Bodies without keyed data are warned about and skipped, and bodies whose
        /// key has no sample set are skipped with no log.
        /// </summary>
        public static List<Mesh> CreateMeshes(this List<Body> bodies, List<SampleSet> sampleSets, Type dataType, object data, double zoomFactor = 1.0)
        {
            if (dataType == null)
            {
                Logger.Error(StringCache.GetMissingTypeText());
                return new List<Mesh>();
            }
            if (!typeof(IKeyedData).IsAssignableFrom(dataType))
            {
                Logger.Error(StringCache.GetText356() + dataType.Name + StringCache.GetText357() + typeof(IKeyedData).Name + StringCache.GetText358());
                return new List<Mesh>();
            }

            sampleSets = EnsureAttached(sampleSets, data);

            var meshList = new List<Mesh>();
            // A group holds every sample set that shares one key.
            var sampleSetDic = sampleSets.GroupBy(p => p.Key).ToDictionary(p => p.Key);

            foreach (var body in bodies)
            {
                var keyed = AttachedData.Get<IKeyedData>(body, dataType);
                if (keyed == null) Logger.Warning(StringCache.GetMissingBodyDataText());
                else
                {
                    var key = keyed.Key.ToString();
                    if (sampleSetDic.TryGetValue(key, out var sampleSetGroup))
                    {
                        var sampleSetList = sampleSetGroup.ToList();
                        // Every set in the group already has this key, so this picks the first set
                        // of the group, and any later sets with the same key are ignored.
                        var sampleSet = sampleSetList.Where(p => p.Key == key).First();
                        // Cast is lazy: an item that is not a VertexSample throws only when
                        // BuildMesh enumerates the items.
                        meshList.Add(BuildMesh(body, sampleSet.Items.Cast<VertexSample>(), dataType, zoomFactor));
                    }
                }
            }
            return meshList;
        }

        /// <summary>
        /// Each point is start + axis * Ratio + offset * zoomFactor, so Ratio 0 lands on the start
        /// and Ratio 1 on the end before the offset is added. Example: start (0,0,0), end (10,0,0),
        /// Ratio 0.5, offset (0,2,0), zoom 3 gives the point (5,6,0).
        /// </summary>
        private static Polyline BuildPolyline(Section section, List<Sample> samples, double zoomFactor = 1.0)
        {
            var axis = section.End.Position - section.Start.Position;
            var points = new List<Point2D>();
            foreach (var sample in samples)
            {
                var offset = new Vector { X = sample.OffsetX * zoomFactor, Y = sample.OffsetY * zoomFactor, Z = sample.OffsetZ * zoomFactor };
                var point = section.Start.Position + axis * sample.Ratio + offset;
                points.Add(point);
            }
            return new Polyline { Points = points };
        }

        /// <summary>
        /// Builds one surface per face curve of the section, and each surface holds one moved copy
        /// of its curve per sample. Example: a section with 2 faces and 5 samples gives 2 surfaces
        /// of 5 curves each. The faces are cast to PathNode, so a face of another type throws
        /// InvalidCastException.
        /// </summary>
        private static List<SweptSurface> BuildSweptSurfaces(Section section, List<Sample> samples, double zoomFactor = 1.0)
        {
            var axis = SectionAxis(section, false);
            var curves = SectionFaces(section, false).Select(p => ((PathNode)p).Segment);
            var surfaces = new List<SweptSurface>();
            foreach (var curve in curves)
            {
                var surface = new SweptSurface();
                foreach (var sample in samples)
                {
                    var offset = new Vector { X = sample.OffsetX * zoomFactor, Y = sample.OffsetY * zoomFactor, Z = sample.OffsetZ * zoomFactor };
                    // No start position is added here, unlike BuildPolyline, because the curve is
                    // moved relative to its own position.
                    offset += axis * sample.Ratio;
                    surface.Curves.Add(CurveOps.Move(curve, offset));
                }
                surfaces.Add(surface);
            }
            return surfaces;
        }

        /// <summary>
        /// Processes vertices first and faces second. A single vertex without a matching sample
        /// logs an error and returns a new empty mesh: the vertices added so far are dropped and no
        /// faces are read. Each vertex scans vertexSamples from the start, so the cost grows with
        /// vertices times samples.
        /// </summary>
        private static Mesh BuildMesh(Body body, IEnumerable<VertexSample> vertexSamples, Type dataType, double zoomFactor)
        {
            var mesh = new Mesh();
            foreach (var vertex in body.Vertices)
            {
                // A vertex without keyed data yields a null key, which can only match a sample
                // whose Key is null.
                var vertexSample = vertexSamples.FirstOrDefault(p => p.Key == AttachedData.Get<IKeyedData>(vertex, dataType)?.Key?.ToString());
                if (vertexSample == null)
                {
                    Logger.Error(StringCache.GetMissingVertexDataText() + AttachedData.Get<IKeyedData>(vertex, dataType)?.Key?.ToString());
                    return new Mesh();
                }
                // The offset is the sample's frame axes weighted by U, V and W, all scaled by
                // zoomFactor. Example: XAxis (1,0,0), YAxis (0,1,0), U 2, V 1, W 0, zoom 2 gives
                // the offset (4,2,0).
                var offset = vertexSample.Frame.XAxis * vertexSample.U * zoomFactor + vertexSample.Frame.YAxis * vertexSample.V * zoomFactor + vertexSample.Frame.ZAxis * vertexSample.W * zoomFactor;
                // Vertices are added in body order. This keeps the face indices, which are copied
                // unchanged below, pointing at the right mesh vertices.
                mesh.Vertices.Add(vertex.Position + offset);
            }

            foreach (var face in body.Faces)
            {
                // A face with fewer than 3 or more than 4 indices is logged and skipped, and the
                // mesh is still returned with the other faces.
                if (face.Indices.Count < 3) Logger.Error(StringCache.GetText421());
                else if (face.Indices.Count > 4) Logger.Error(StringCache.GetText422());
                else
                {
                    var quad = new IndexQuad();
                    quad.FirstIndex = face.Indices[0];
                    quad.SecondIndex = face.Indices[1];
                    quad.ThirdIndex = face.Indices[2];
                    // For a triangle, FourthIndex keeps whatever value IndexQuad starts with.
                    if (face.Indices.Count == 4) quad.FourthIndex = face.Indices[3];
                    mesh.Quads.Add(quad);
                }
            }
            return mesh;
        }

        /// <summary>
        /// Returns 0.0 when Measure.IsMissing reports the element as missing. The caller cannot
        /// tell this apart from an evaluation that really yields zero.
        /// </summary>
        public static double ComputeValue(this DisplayElement element, double parameter)
        {
            if (Measure.IsMissing(element, StringCache.GetText100(), StringCache.GetComputeValueText())) return 0.0;
            // Evaluates with a fixed 1.0 argument, the default plane and a tolerance of 1e-06, and
            // returns only the Value of the result.
            return Converter.Evaluate(element.Path, parameter, 1.0, Plane2.Default, Tolerances.SmallTolerance).Value;
        }

        /// <summary>
        /// When the element is missing, derivatives is left exactly as the caller passed it.
        /// Otherwise it is replaced by the Derivatives array of the evaluation.
        /// </summary>
        public static double ComputeValueWithDerivatives(this DisplayElement element, double parameter, ref double[] derivatives)
        {
            if (Measure.IsMissing(element, StringCache.GetText100(), StringCache.GetComputeValueText())) return 0.0;
            // Uses the same evaluation arguments as ComputeValue, so both methods return the same
            // Value for the same element and parameter.
            var value = Converter.Evaluate(element.Path, parameter, 1.0, Plane2.Default, Tolerances.SmallTolerance);
            derivatives = value.Derivatives;
            return value.Value;
        }

        /// <summary>
        /// Like every shape overload below, this returns the cached null-shape text instead of
        /// throwing on null. The values fill the format placeholders in argument order.
        /// </summary>
        public static string Describe(this ProfileA profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileAFormat(), profile.Value1, profile.Value2, profile.Value3, profile.Value4);
        }

        public static string Describe(this ProfileB profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileBFormat(), profile.Value1, profile.Value2, profile.Value3);
        }

        public static string Describe(this ProfileC profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileCFormat(), profile.Value1, profile.Value2, profile.Value3, profile.Value4);
        }

        public static string Describe(this ProfileD profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileDFormat(), profile.Value1, profile.Value2, profile.Value3, profile.Value4);
        }

        public static string Describe(this Circle circle)
        {
            if (circle == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetCircleFormat(), circle.Radius);
        }

        public static string Describe(this ProfileE profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            // Two format strings are joined: Value1 and Value2 go into the profile format, and
            // Value3 to Value5 go into the shared triple format.
            return string.Format(StringCache.GetProfileEFormat(), profile.Value1, profile.Value2) + string.Format(StringCache.GetTripleValuesFormat(), profile.Value3, profile.Value4, profile.Value5);
        }

        public static string Describe(this ProfileF profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            // The overall value is the larger of two sums. Example: Value1 10, Value2 5, Value3 3,
            // Value4 4, Value5 6 gives sums 18 and 20, so overall is 20.
            var overall = Math.Max(profile.Value1 + profile.Value2 + profile.Value3, profile.Value1 + profile.Value4 + profile.Value5);
            return string.Format(StringCache.GetProfileFFormat(), profile.Value6, overall, profile.Value7) + string.Format(StringCache.GetPairValuesFormat(), profile.Value8, profile.Value9);
        }

        public static string Describe(this ProfileG profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileGFormat(), profile.Value1, profile.Value2, profile.Value3);
        }

        public static string Describe(this ProfileH profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileHFormat(), profile.Value1, profile.Value2, profile.Value3) + string.Format(StringCache.GetTripleValuesFormat(), profile.Value4, profile.Value5, profile.Value6);
        }

        public static string Describe(this ProfileI profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            // Only the cached profile text is returned, with no values from the profile.
            return StringCache.GetProfileIText();
        }

        public static string Describe(this Ellipse2 ellipse)
        {
            if (ellipse == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetEllipseFormat(), ellipse.Value1, ellipse.Value2, ellipse.Value3);
        }

        public static string Describe(this ProfileJ profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileJFormat(), profile.Value1, profile.Value2, profile.Value3, profile.Value4);
        }

        public static string Describe(this ProfileK profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileKFormat(), profile.Value1, profile.Value2) + string.Format(StringCache.GetProfileKMiddleFormat(), profile.Value3, profile.Value4) + string.Format(StringCache.GetPairValuesFormat(), profile.Value5, profile.Value6);
        }

        public static string Describe(this ProfileL profile)
        {
            if (profile == null) return StringCache.GetNullShapeText();
            return string.Format(StringCache.GetProfileLFormat(), profile.Value1, profile.Value2);
        }

        /// <summary>
        /// The element goes through DescribeDynamic, so a null element gives the null-entry text,
        /// and the element's run-time type picks the overload used.
        /// </summary>
        public static string Describe(this AssignedItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            return StringCache.GetAssignedItemText() + DescribeDynamic(item.Element) + StringCache.GetText327() + RecordName(item.Record);
        }

        public static string Describe(this MountedItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            return StringCache.GetMountedItemText() + DescribeDynamic(item.Element) + StringCache.GetText327() + RecordName(item.Record);
        }

        public static string Describe(this AttachedItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            return StringCache.GetAttachedItemText() + DescribeDynamic(item.Element) + StringCache.GetText327() + RecordName(item.Record);
        }

        public static string Describe(this FittedItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            return StringCache.GetFittedItemText() + DescribeDynamic(item.Element) + StringCache.GetText327() + RecordName(item.Record);
        }

        public static string Describe(this StoredItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            return StringCache.GetStoredItemText() + DescribeDynamic(item.Element) + StringCache.GetText327() + RecordName(item.Record);
        }

        public static string Describe(this PositionedItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            // Unlike the item overloads above, no element text is included here, only the two
            // values and the record name.
            return string.Format(StringCache.GetPositionedItemFormat(), item.Value1, item.Value2, RecordName(item.Record));
        }

        public static string Describe(this ArrangedItem item)
        {
            if (item == null) return StringCache.GetNullItemText();
            return string.Format(StringCache.GetArrangedItemFormat(), item.Value1, item.Value2, item.Value3, item.Value4, RecordName(item.Record));
        }

        public static string Describe(this ValueEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            return string.Format(StringCache.GetValueRecordFormat(), entry.Value, RecordName(entry.Record));
        }

        public static string Describe(this TripleEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            return string.Format(StringCache.GetTripleEntryFormat(), entry.Value1, entry.Value2, entry.Value3) + StringCache.GetText327() + RecordName(entry.Record);
        }

        public static string Describe(this TransferEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            // When SecondRecord is null, the first record's name is printed in both record places.
            return string.Format(StringCache.GetTransferEntryFormat(), entry.Value1, RecordName(entry.Record), entry.Value2, entry.Value3, RecordName(entry.SecondRecord ?? entry.Record), entry.Value4);
        }

        public static string Describe(this ExchangeEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            return string.Format(StringCache.GetExchangeEntryFormat(), entry.Value1, RecordName(entry.Record), entry.Value2, entry.Value3, RecordName(entry.SecondRecord ?? entry.Record), entry.Value4);
        }

        public static string Describe(this SplitEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            // SecondRecord and ThirdRecord each fall back to Record, so one record name can appear
            // up to three times.
            return string.Format(StringCache.GetSplitEntryFormat(), entry.Value1, RecordName(entry.Record), entry.Value2, RecordName(entry.SecondRecord ?? entry.Record), entry.Value3, entry.Value4, RecordName(entry.ThirdRecord ?? entry.Record), entry.Value5);
        }

        public static string Describe(this RangeEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            // The record name appears only in the last of the three joined formats.
            return string.Format(StringCache.GetRangeStartFormat(), entry.Value1, entry.Value2) + string.Format(StringCache.GetRangeMiddleFormat(), entry.Value3, entry.Value4) + string.Format(StringCache.GetRangeEndFormat(), entry.Value5, entry.Value6, RecordName(entry.Record));
        }

        public static string Describe(this PairEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            // The values are appended with ToString instead of a format string, so their text
            // depends on their own types.
            return StringCache.GetPairEntryText() + entry.Value1.ToString() + StringCache.GetPairSeparatorText() + entry.Value2.ToString();
        }

        public static string Describe(this ListEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            // A null item adds a placeholder text, so each item yields exactly one part. An empty
            // Items list still produces the surrounding list and record texts.
            var parts = new List<string>();
            foreach (var item in entry.Items)
            {
                if (item == null) parts.Add(StringCache.GetNullListItemText());
                else parts.Add(string.Format(StringCache.GetValueRecordFormat(), item.Value, RecordName(item.Record)));
            }
            return StringCache.GetListEntryText() + string.Join(StringCache.GetText326(), parts) + StringCache.GetListRecordText() + RecordName(entry.Record);
        }

        public static string Describe(this LinkEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            return string.Format(StringCache.GetLinkEntryFormat(), entry.Value1, DescribedName(entry.First), entry.Value2, DescribedName(entry.Second), entry.Value3, entry.Value4);
        }

        public static string Describe(this ElementEntry entry)
        {
            if (entry == null) return StringCache.GetNullEntryText();
            return string.Format(StringCache.GetElementEntryFormat(), DescribedName(entry.Element), entry.Value1, entry.Value2, entry.Value3, entry.Value4, entry.Value5);
        }

        public static string Describe(this BasicMeasurements measurements)
        {
            if (measurements == null) return StringCache.GetNullMeasurementsText();
            // The kind texts are always included, and the three values are appended only when
            // HasValues returns true.
            var text = ShapeKindText(measurements.Kind1) + ShapeKindText(measurements.Kind2) + ShapeKindText(measurements.Kind3);
            if (HasValues(measurements)) text += string.Format(StringCache.GetBasicMeasurementsFormat(), measurements.Value1, measurements.Value2, measurements.Value3);
            return text;
        }

        public static string Describe(this ExtendedMeasurements measurements)
        {
            if (measurements == null) return StringCache.GetNullMeasurementsText();
            var text = ShapeKindText(measurements.Kind1) + ShapeKindText(measurements.Kind2) + ShapeKindText(measurements.Kind3) + ShapeKindText(measurements.Kind4);
            // The first three values use the shared measurement format, and Value4 uses its own
            // format.
            if (HasValues(measurements)) text = text + string.Format(StringCache.GetMeasurementValuesFormat(), measurements.Value1, measurements.Value2, measurements.Value3) + string.Format(StringCache.GetExtendedMeasurementFormat(), measurements.Value4);
            return text;
        }

        public static string Describe(this Measurements measurements)
        {
            if (measurements == null) return StringCache.GetNullMeasurementsText();
            var text = ShapeKindText(measurements.Kind1) + ShapeKindText(measurements.Kind2) + ShapeKindText(measurements.Kind3) + ShapeKindText(measurements.Kind4) + ShapeKindText(measurements.Kind5) + ShapeKindText(measurements.Kind6);
            // The six values are split across two format strings, three in each.
            if (HasValues(measurements)) text = text + string.Format(StringCache.GetMeasurementValuesFormat(), measurements.Value1, measurements.Value2, measurements.Value3) + string.Format(StringCache.GetMoreMeasurementValuesFormat(), measurements.Value4, measurements.Value5, measurements.Value6);
            return text;
        }

        public static string Describe(this MeasurementPair pair)
        {
            if (pair == null) return StringCache.GetNullMeasurementPairText();
            // A null First or Second is handed to DescribedName unchanged.
            return DescribedName(pair.First) + StringCache.GetText327() + DescribedName(pair.Second);
        }

        public static string Describe(this MeasurementFlags flags)
        {
            if (flags == null) return StringCache.GetNullMeasurementsText();
            // Each of the twelve flags adds one of two cached texts, in order Flag1 to Flag12. The
            // result therefore always has twelve pieces, whatever the flag values.
            return (flags.Flag1 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag2 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag3 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag4 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag5 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag6 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag7 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag8 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag9 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag10 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag11 ? StringCache.GetText557() : StringCache.GetNoFlagText())
                + (flags.Flag12 ? StringCache.GetText557() : StringCache.GetNoFlagText());
        }

        public static string Describe(this Link link)
        {
            if (link == null) return StringCache.GetNullLinkText();
            // Both ends are turned into text by PointText and joined by the same cached text used
            // between items and records.
            return PointText(link.Start) + StringCache.GetText327() + PointText(link.End);
        }

        public static string Describe(this PriceQuote quote)
        {
            if (quote == null) return StringCache.GetNullRecordText();
            // The shared report record text fills the first placeholder, followed by the rebate
            // and the surcharge.
            return string.Format(StringCache.GetPriceQuoteFormat(), ReportRecordText(quote), quote.Rebate, quote.Surcharge);
        }

        public static string Describe(this PriceOffer offer)
        {
            if (offer == null) return StringCache.GetNullRecordText();
            return string.Format(StringCache.GetPriceOfferFormat(), ReportRecordText(offer), offer.Value1, offer.Value2);
        }

        public static string Describe(this ReportEntry entry)
        {
            if (entry == null) return StringCache.GetNullRecordText();
            // Report entries and report notes share ReportRecordText and differ only in the
            // leading cached text.
            return StringCache.GetReportEntryText() + ReportRecordText(entry);
        }

        public static string Describe(this ReportNote note)
        {
            if (note == null) return StringCache.GetNullRecordText();
            return StringCache.GetNoteText() + ReportRecordText(note);
        }

        public static string Describe(this QueueSettings settings)
        {
            if (settings == null) return StringCache.GetNullRecordText();
            // Queue settings and summary notes share SummaryRecordText and differ only in the
            // leading cached text.
            return StringCache.GetQueueSettingsText() + SummaryRecordText(settings);
        }

        public static string Describe(this SummaryNote note)
        {
            if (note == null) return StringCache.GetNullRecordText();
            return StringCache.GetNoteText() + SummaryRecordText(note);
        }

        public static string Describe(this ValueRecord record)
        {
            if (record == null) return StringCache.GetNullRecordText();
            var text = ValueRecordText(record);
            // When all three values are null, SummaryRecordText is skipped and the no-values text
            // is added instead.
            if (record.Value1 == null && record.Value2 == null && record.Value3 == null) return text + StringCache.GetNoValuesText();
            return text + StringCache.GetText327() + SummaryRecordText(record);
        }

        /// <summary>
        /// The cast to dynamic defers overload choice to run time, based on the item's actual type.
        /// A type with no matching Describe overload throws a RuntimeBinderException. Null is
        /// handled first, so the dynamic call never gets a null argument.
        /// </summary>
        public static string DescribeDynamic(this Describable item)
        {
            if (item == null) return StringCache.GetNullEntryText();
            return DescriptionExtensions.Describe((dynamic)item);
        }
    }
}
