/*
 * Opens an existing Word package for editing and fills it in several ways: text or pictures at
 * named bookmarks, paragraphs, pictures, hyperlinks and tables appended to the end of the body,
 * and new bytes for pictures inside tagged content controls. The constructor opens the package and
 * builds a map from bookmark names to their BookmarkStart elements in headers, body and footers.
 * The bookmark setters look names up only in that map. A picture travels from a System.Drawing
 * image through ImageToStream and AddImagePart into a new image part, and that part's relationship
 * id is written into the Blip of a drawing built by AddImageToBody or DrawingManager. Edits stay
 * in the open package until Dispose closes it, so Dispose must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Color = DocumentFormat.OpenXml.Wordprocessing.Color;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using ParagraphProperties = DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties;
using RunProperties = DocumentFormat.OpenXml.Wordprocessing.RunProperties;
using Hyperlink = DocumentFormat.OpenXml.Wordprocessing.Hyperlink;
using ThemeColorValues = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableProperties = DocumentFormat.OpenXml.Wordprocessing.TableProperties;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;
using TableCell = DocumentFormat.OpenXml.Wordprocessing.TableCell;
using TableCellProperties = DocumentFormat.OpenXml.Wordprocessing.TableCellProperties;
using TopBorder = DocumentFormat.OpenXml.Wordprocessing.TopBorder;
using BottomBorder = DocumentFormat.OpenXml.Wordprocessing.BottomBorder;
using LeftBorder = DocumentFormat.OpenXml.Wordprocessing.LeftBorder;
using RightBorder = DocumentFormat.OpenXml.Wordprocessing.RightBorder;
using InsideHorizontalBorder = DocumentFormat.OpenXml.Wordprocessing.InsideHorizontalBorder;
using InsideVerticalBorder = DocumentFormat.OpenXml.Wordprocessing.InsideVerticalBorder;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
using NonVisualPictureProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties;
using NonVisualPictureDrawingProperties = DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties;
using BlipFill = DocumentFormat.OpenXml.Drawing.Pictures.BlipFill;
using ShapeProperties = DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties;
using NonVisualGraphicFrameDrawingProperties = DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties;
using Anchor = DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor;

namespace SelvoNo.Class
{
    public class WordUtility
    {
        #region Variable
        /// <summary>
        /// The package the constructor opens read-write. Every other member reaches the document
        /// through it, so none of them can be used after Dispose closes it.
        /// </summary>
        WordprocessingDocument wdDoc;
        /// <summary>
        /// Read through wdDoc on each access; nothing is cached, so the value always reflects the
        /// open package.
        /// </summary>
        MainDocumentPart mainPart
        {
            get { return wdDoc.MainDocumentPart; }
        }
        /// <summary>
        /// The main document's body. The Add methods append to its end, so their content appears in
        /// call order after whatever the file already holds.
        /// </summary>
        Body docBody
        {
            get { return mainPart.Document.Body; }
        }
        /// <summary>
        /// Maps each bookmark name to its start element and is filled once by the constructor. Keys
        /// are exact names, while the setters compare names ignoring case. The entries are live
        /// elements of the document. SetBookmark with a picture removes its start without updating
        /// the map, so later calls with that name change nothing in the body.
        /// </summary>
        IDictionary<String, BookmarkStart> bookmarkMap;
        #endregion

        #region Image List from Document
        /// <summary>
        /// Walks the runs of the main document only and keeps the first Drawing of each run that
        /// has one, then the first Blip inside that Drawing. Drawings without a Blip are dropped.
        /// Headers and footers are not searched, and a second drawing in the same run is skipped.
        /// The query is lazy, so it reads the document when enumerated, not when called.
        /// </summary>
        private IEnumerable<Blip> GetAllImages()
        {
            var drawingList = mainPart.Document.Descendants<Run>()
                                      .Where(run => run.Descendants<Drawing>().Count() != 0)
                                      .Select(run => run.Descendants<Drawing>().First());

            IEnumerable<Blip> blipElementList = drawingList.Where(drawing => drawing.Descendants<Blip>().Count() > 0)
                                                           .Select(drawing => drawing.Descendants<Blip>().First());
            return blipElementList;
        }
        #endregion

        #region Get Image Relation Id from a Tag
        /// <summary>
        /// Finds a picture's relationship id by content-control tag. Each block-level control is
        /// paired with every Tag below it, and tags are compared after ToUpper on both sides. The
        /// first match in document order supplies its first Blip's Embed. Because Descendants also
        /// reaches nested controls, an outer control matches a tag set on a control inside it, and
        /// the outer one is met first. With no match the result is an empty string.
        /// </summary>
        private string GetImageRelID(string imageTag)
        {
            var result = string.Empty;
            var _image = mainPart.Document.Descendants<SdtBlock>()
                                            .SelectMany(block => block.Descendants<Tag>(), (block, tag) => new { block = block, tag = tag })
                                            .Where(b => b.tag.Val.ToString().ToUpper() == imageTag.ToUpper())
                                            .Select(b => b.block.Descendants<Blip>().FirstOrDefault());
            // Count and ToArray each run the query from the start. The first element is read only
            // after Count shows there is one.
            if (_image.Count() > 0) result = _image.ToArray()[0].Embed;
            return result;
        }
        #endregion

        #region Replace Image using the Relation Id
        /// <summary>
        /// Repoints a picture to another relationship. rid must name an image part of the same part
        /// that holds the Blip, and the Blip must already carry an Embed attribute, because its
        /// Value is set in place.
        /// </summary>
        private void ReplaceImage(Blip blipElement, string rid)
        {
            blipElement.Embed.Value = rid;
        }
        #endregion

        #region Image to Stream Conversion
        /// <summary>
        /// Picks the encoder and the image part type from the image's RawFormat GUID, so a PNG
        /// keeps Png for both. For any other raw format, such as an in-memory Bitmap, the encoder
        /// stays Jpeg and type keeps the value the caller passed in. That makes the caller's
        /// starting value the fallback, and the overload below starts with Jpeg so the two agree.
        /// The stream comes from Utility.ToStream with the chosen format.
        /// </summary>
        private Stream ImageToStream(Image image, ref ImagePartType type)
        {
            ImageFormat format = ImageFormat.Jpeg;
            if (image.RawFormat.Guid == ImageFormat.Bmp.Guid)
            {
                format = ImageFormat.Bmp;
                type = ImagePartType.Bmp;
            }
            else if (image.RawFormat.Guid == ImageFormat.Gif.Guid)
            {
                format = ImageFormat.Gif;
                type = ImagePartType.Gif;
            }
            else if (image.RawFormat.Guid == ImageFormat.Jpeg.Guid)
            {
                format = ImageFormat.Jpeg;
                type = ImagePartType.Jpeg;
            }
            else if (image.RawFormat.Guid == ImageFormat.Png.Guid)
            {
                format = ImageFormat.Png;
                type = ImagePartType.Png;
            }
            else if (image.RawFormat.Guid == ImageFormat.Tiff.Guid)
            {
                format = ImageFormat.Tiff;
                type = ImagePartType.Tiff;
            }
            return Utility.ToStream(image, format);
        }
        #endregion

        #region Image to Image Part
        /// <summary>
        /// Adds a new image part with a fresh relationship id under the main part and copies the
        /// stream into it. FeedData reads from the stream's current position, so the stream has to
        /// be positioned at its start.
        /// </summary>
        private ImagePart AddImagePart(Stream stream, ImagePartType format)
        {
            ImagePart imagePart = mainPart.AddImagePart(format);
            imagePart.FeedData(stream);
            return imagePart;
        }
        /// <summary>
        /// Starts type at Jpeg, the value ImageToStream leaves for formats it does not recognise,
        /// so the part type matches the encoded bytes.
        /// </summary>
        private ImagePart AddImagePart(Image image)
        {
            ImagePartType type = ImagePartType.Jpeg;
            Stream stream = ImageToStream(image, ref type);
            return AddImagePart(stream, type);
        }
        #endregion

        #region Add Image from body
        /// <summary>
        /// Builds an inline picture of a fixed 990000 by 792000 EMU. At 360000 EMU per centimetre
        /// that is 2.75 cm by 2.2 cm, and the stretch fill scales any image into that box whatever
        /// its pixel size. relationshipId must be the id of an image part of the main part.
        /// </summary>
        private void AddImageToBody(string relationshipId, BookmarkStart bookmarkStart)
        {
            var element =
                 new Drawing(
                     new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
                         new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent() { Cx = 990000L, Cy = 792000L },
                         new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent()
                         {
                             LeftEdge = 0L,
                             TopEdge = 0L,
                             RightEdge = 0L,
                             BottomEdge = 0L
                         },
                         new DocProperties()
                         {
                             Id = (UInt32Value)1U,
                             Name = "Picture 1"
                         },
                         new NonVisualGraphicFrameDrawingProperties(
                             new DocumentFormat.OpenXml.Drawing.GraphicFrameLocks() { NoChangeAspect = true }),
                         new DocumentFormat.OpenXml.Drawing.Graphic(
                             new DocumentFormat.OpenXml.Drawing.GraphicData(
                                 new DocumentFormat.OpenXml.Drawing.Pictures.Picture(
                                     new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
                                         new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties()
                                         {
                                             Id = (UInt32Value)0U,
                                             Name = "New Bitmap Image.jpg"
                                         },
                                         new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties()),
                                     new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
                                         new DocumentFormat.OpenXml.Drawing.Blip(
                                             new DocumentFormat.OpenXml.Drawing.BlipExtensionList(
                                                 new DocumentFormat.OpenXml.Drawing.BlipExtension()
                                                 {
                                                     Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                                 })
                                         )
                                         {
                                             Embed = relationshipId,
                                             CompressionState = DocumentFormat.OpenXml.Drawing.BlipCompressionValues.Print
                                         },
                                         new DocumentFormat.OpenXml.Drawing.Stretch(
                                             new DocumentFormat.OpenXml.Drawing.FillRectangle())),
                                     new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
                                         new DocumentFormat.OpenXml.Drawing.Transform2D(
                                             new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L },
                                             new DocumentFormat.OpenXml.Drawing.Extents() { Cx = 990000L, Cy = 792000L }),
                                         new DocumentFormat.OpenXml.Drawing.PresetGeometry(
                                             new DocumentFormat.OpenXml.Drawing.AdjustValueList()
                                         )
                                         { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle }))
                             )
                             { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                     )
                     {
                         DistanceFromTop = (UInt32Value)0U,
                         DistanceFromBottom = (UInt32Value)0U,
                         DistanceFromLeft = (UInt32Value)0U,
                         DistanceFromRight = (UInt32Value)0U,
                         EditId = "50D07946"
                     });
            // Must run while bookmarkStart is still attached. The caller removes the start right
            // after this, and a removed element has no Parent to insert into.
            bookmarkStart.Parent.InsertAfter(new Run(element), bookmarkStart); //append in bookmark position
        }
        #endregion

        #region Asigned to Image Drawing Elements
        /// <summary>
        /// Builds a floating picture anchored to its paragraph and drawn behind the text. It is
        /// placed horizontally by alignment within the margins and vertically at offset zero from
        /// the paragraph top. Children are appended in the order the wp:anchor schema requires:
        /// simplePos, positionH, positionV, extent, effectExtent, wrap, docPr, cNvGraphicFramePr,
        /// graphic. Changing that order produces markup Word may refuse to open.
        /// </summary>
        private Drawing DrawingManager(string relationshipId, string name, Int64Value cxVal, Int64Value cyVal, string impPosition)
        {
            string _impPosition = impPosition;
            // An empty position becomes center only for the alignment. The wrap choice below tests
            // the original argument. An empty position therefore gives a centred picture with
            // top-and-bottom wrap, and any given position gives square wrap on both sides.
            if (string.IsNullOrEmpty(_impPosition)) _impPosition = "center";

            var _anchor = new Anchor();
            _anchor.Append(
                new SimplePosition()
                {
                    X = 0L,
                    Y = 0L
                });
            // The alignment text is written as is, so it must be one of the schema's values, such
            // as left, center or right.
            _anchor.Append(
                new HorizontalPosition(
                    new HorizontalAlignment(_impPosition)
                )
                {
                    RelativeFrom= HorizontalRelativePositionValues.Margin
                });
            _anchor.Append(
                new VerticalPosition(
                    new PositionOffset("0")
                )
                {
                    RelativeFrom= VerticalRelativePositionValues.Paragraph
                });
            // Width and height in EMU, repeated in the Transform2D extents below so the frame and
            // the shape agree. AddImage passes 6343537 by 5076825, about 17.62 cm by 14.10 cm, and
            // the image is stretched to that box.
            _anchor.Append(
                new Extent()
                {
                    Cx = cxVal,
                    Cy = cyVal
                });
            _anchor.Append(
                new EffectExtent()
                {
                    LeftEdge = 0L,
                    TopEdge = 0L,
                    RightEdge = 0L,
                    BottomEdge = 0L
                });
            //add Wrap
            if (!string.IsNullOrEmpty(impPosition))
                _anchor.Append(new WrapSquare() { WrapText = WrapTextValues.BothSides });
            else _anchor.Append(new WrapTopBottom());
            _anchor.Append(
                new DocProperties()
                {
                    Id = (UInt32Value)1U,
                    Name = name
                });
            _anchor.Append(
                new NonVisualGraphicFrameDrawingProperties(
                    new GraphicFrameLocks() { NoChangeAspect = true })
            );
            _anchor.Append(
                new Graphic(
                    new GraphicData(
                        new Picture(
                            new NonVisualPictureProperties(
                                new NonVisualDrawingProperties()
                                {
                                    Id = (UInt32Value)0U,
                                    Name = name + ".jpg"
                                },
                                new NonVisualPictureDrawingProperties()),
                            new BlipFill(
                                new Blip(
                                    new BlipExtensionList(
                                        new BlipExtension()
                                        {
                                            Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                        })
                                )
                                {
                                    Embed = relationshipId,
                                    CompressionState = DocumentFormat.OpenXml.Drawing.BlipCompressionValues.Print
                                },
                                new Stretch(
                                    new FillRectangle())),
                            new ShapeProperties(
                                new Transform2D(
                                    new Offset() { X = 0L, Y = 0L },
                                    new Extents() { Cx = cxVal, Cy = cyVal }),
                                new PresetGeometry(
                                    new AdjustValueList()
                                )
                                { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle }))
                    )
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
            );
            // Keeps 114300 EMU, which is 0.3175 cm, between the picture and the text to its left
            // and right, and no space above or below.
            _anchor.DistanceFromTop = (UInt32Value)0U;
            _anchor.DistanceFromBottom = (UInt32Value)0U;
            _anchor.DistanceFromLeft = (UInt32Value)114300U;
            _anchor.DistanceFromRight = (UInt32Value)114300U;
            // With SimplePos false, Word ignores the SimplePosition child at 0,0 and places the
            // picture from the horizontal and vertical position elements. The child is still
            // needed because the schema requires it.
            _anchor.SimplePos = false;
            _anchor.RelativeHeight = (UInt32Value)251658240U;
            // The picture is drawn behind the text. AllowOverlap lets it overlap other floating
            // objects, and LayoutInCell lets it be laid out inside a table cell.
            _anchor.BehindDoc = true;
            _anchor.Locked = false;
            _anchor.LayoutInCell = true;
            _anchor.AllowOverlap = true;

            // Wrapped in a Drawing so the caller can place it in a Run.
            var d = new Drawing();
            d.Append(_anchor);

            return d;
        }
        #endregion

        #region Hyperlink Manager
        /// <summary>
        /// Registers url as an external relationship of the main part and returns a hyperlink
        /// element that points at it by id. new Uri accepts only an absolute address, so a relative
        /// one like "page.html" throws before any relationship is added. Each call adds a new
        /// relationship, even for a URL used before.
        /// </summary>
        private Hyperlink HyperLinkManager(string url, string text)
        {
            HyperlinkRelationship hyperlinkRelationship = mainPart.AddHyperlinkRelationship(new Uri(url), true);
            string hyperLinkID = hyperlinkRelationship.Id;

            // The Hyperlink run style takes effect only if the document defines it. The theme
            // colour is set directly, so the text is coloured either way. Preserve keeps the
            // leading and trailing spaces of text.
            Run _hyperRun = new Run(
                    new RunProperties(
                        new RunStyle()
                        {
                            Val = "Hyperlink"
                        },
                        new Color()
                        {
                            ThemeColor = ThemeColorValues.Hyperlink
                        }),
                    new Text(text)
                    {
                        Space = SpaceProcessingModeValues.Preserve
                    }
                );

            return new Hyperlink(
                new ProofError()
                {
                    Type = ProofingErrorValues.GrammarStart
                },
                _hyperRun)
            {
                // History adds the link to the viewed-links list.
                History = OnOffValue.FromBoolean(true),
                Id = hyperLinkID
            };
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Opens FileName read-write; a missing, locked or non-Word file throws here and out of the
        /// constructor. Bookmarks are read from headers, then the body, then footers, and each
        /// assignment overwrites an earlier one with the same name. For a name used in several
        /// parts, the footer's start therefore wins over the body's, and the body's over a
        /// header's.
        /// </summary>
        public WordUtility(string FileName)
        {
            wdDoc = WordprocessingDocument.Open(FileName, true);
            bookmarkMap = new Dictionary<String, BookmarkStart>();
            if (mainPart.HeaderParts != null)
            {
                foreach (HeaderPart part in mainPart.HeaderParts)
                {
                    foreach (BookmarkStart tag in part.RootElement.Descendants<BookmarkStart>())
                    {
                        bookmarkMap[tag.Name] = tag;
                    }
                }
            }
            foreach (BookmarkStart tag in mainPart.RootElement.Descendants<BookmarkStart>())
            {
                bookmarkMap[tag.Name] = tag;
            }
            if (mainPart.FooterParts != null)
            {
                foreach (FooterPart part in mainPart.FooterParts)
                {
                    foreach (BookmarkStart tag in part.RootElement.Descendants<BookmarkStart>())
                    {
                        bookmarkMap[tag.Name] = tag;
                    }
                }
            }
        }
        #endregion

        #region Close / Dispose
        /// <summary>
        /// Closing a package opened for editing writes the changes back to the file. An error while
        /// saving reaches the caller, so a failed save is not taken for a saved document.
        /// </summary>
        public void Dispose()
        {
            // After this call wdDoc is closed, and every other member fails because each one reads
            // through it.
            wdDoc.Close();
        }
        #endregion

        #region Insert Text or Image in Bookmark
        /// <summary>
        /// Sets text at a bookmark by changing the first Text of the first Run sibling after the
        /// start. NextSibling&lt;Run&gt; skips non-run siblings, so when the bookmark holds no run,
        /// the text lands in the next run after it, even past the BookmarkEnd. Other Text elements
        /// and other runs stay as they are. For example, a start followed by a run reading "Name"
        /// and then the end gives that run the new text. Any failure, such as an unknown name, no
        /// following run or a run without Text, is swallowed and leaves the document unchanged.
        /// </summary>
        public void SetBookmark(string BookmarkName, string Text)
        {
            try
            {
                // An unknown name gives the default pair, whose Value is null. Two map keys that
                // are equal ignoring case make SingleOrDefault throw. Both cases end in the catch
                // below.
                var _bookmarkStart = bookmarkMap.Where(x => x.Key.ToLower() == BookmarkName.ToLower()).SingleOrDefault().Value;
                var _r = _bookmarkStart.NextSibling<Run>();
                (_r.GetFirstChild<Text>()).Text = Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces everything from the bookmark start up to, but not including, the matching
        /// BookmarkEnd in the same parent, then puts the picture there and drops the bookmark
        /// start. If no BookmarkEnd shares that parent, every later sibling is removed. The picture's
        /// part is made before anything is removed, so a picture that cannot be made leaves the
        /// bookmark as it was. Any failure is swallowed.
        /// </summary>
        public void SetBookmark(string BookmarkName, Image Image)
        {
            try
            {
                var _bookmarkStart = bookmarkMap.Where(x => x.Key.ToLower() == BookmarkName.ToLower()).SingleOrDefault().Value;
                var _r = _bookmarkStart.NextSibling();
                ImagePart imagePart = AddImagePart(Image);
                OpenXmlElement nextElement = null;
                // Stops at the first BookmarkEnd sibling of any bookmark id, so the end of another
                // bookmark inside the range cuts the removal short there. The end elements
                // themselves are kept.
                while (_r != null && !(_r is BookmarkEnd))
                {
                    // The next sibling is taken before Remove, because a removed element no longer
                    // has siblings to step to.
                    nextElement = _r.NextSibling();
                    _r.Remove();
                    _r = nextElement;
                }
                AddImageToBody(mainPart.GetIdOfPart(imagePart), _bookmarkStart);
                // The start is dropped only after the picture is placed. Its BookmarkEnd stays,
                // and the map still holds the removed start.
                _bookmarkStart.Remove();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Paragraph Manager
        /// <summary>
        /// Appends one paragraph holding a single run. Color is an RRGGBB hex string, and null or
        /// empty gives black, 000000. Bold false is written as an explicit off. The text is stored
        /// without space preservation, so leading or trailing spaces, like the one in "Note: ", may
        /// be dropped when Word reads it.
        /// </summary>
        public void AddParagraph(string Text, JustificationValues Alignment, bool Bold, string Color)
        {
            Paragraph paragraph = new Paragraph(
                new ParagraphProperties(
                    new Justification()
                    {
                        Val = Alignment
                    }));
            Run _r = new Run(
                new RunProperties(
                    new Bold() { Val = Bold },
                    new Color()
                    {
                        Val = !string.IsNullOrEmpty(Color) ? Color : "000000"
                    }));
            Text _t = new Text(Text);
            _r.Append(_t);
            paragraph.Append(_r);
            docBody.Append(paragraph);
        }
        #endregion

        #region Image Manager
        /// <summary>
        /// Appends a centred picture paragraph, an optional caption and a "Note: " paragraph. The
        /// picture is a floating anchor of fixed size, 17.62 cm by 14.10 cm, stretched whatever the
        /// image's proportions. It gets square wrap because the position passed is "center".
        /// </summary>
        public void AddImage(string ImageName, Image Image)
        {
            Paragraph paragraph = new Paragraph(
                new ParagraphProperties(  //center
                    new TextAlignment()
                    {
                        Val = VerticalTextAlignmentValues.Center
                    },
                    new Justification()
                    {
                        Val = JustificationValues.Center
                    }));

            // The part is made first so its relationship id can go into the drawing.
            ImagePart imagePart = AddImagePart(Image);
            Run run = new Run(this.DrawingManager(mainPart.GetIdOfPart(imagePart), "PictureName", 6343537L, 5076825L, "center"));
            paragraph.Append(run);

            // AddParagraph appends to the body at once, while the picture paragraph is appended
            // only in the next step, so the caption ends up above the picture.
            if (!string.IsNullOrEmpty(ImageName)) AddParagraph(ImageName, JustificationValues.Center, true, "0000FF");

            docBody.Append(paragraph);

            // Placed after the picture paragraph, giving the order caption, picture, note.
            AddParagraph("Note: ", JustificationValues.Both, true, "C00000");
        }
        #endregion

        #region Hyperlink Manager
        /// <summary>
        /// Appends a paragraph holding only the link. An address that new Uri rejects throws before
        /// any relationship or paragraph is added.
        /// </summary>
        public void AddLink(string Url, string Text)
        {
            Paragraph paragraph = new Paragraph();
            paragraph.Append(HyperLinkManager(Url, Text));
            docBody.Append(paragraph);
        }
        #endregion

        #region Table Manager
        /// <summary>
        /// Appends a table that spans the page width, with a bold shaded header row and one row per
        /// DataTable row. An optional caption and a "Note: " paragraph follow below it. Header
        /// cells and data cells are made separately, so the caller must pass one header per kept
        /// column for the columns to line up.
        /// </summary>
        public void AddTable(string TableName, string[] Header, DataTable Table)
        {
            Table _t = new Table();
            // Border sizes are in eighths of a point, so 12 gives 1.5 pt lines. The width starts
            // as auto and is replaced after the rows are built.
            _t.AppendChild(new TableProperties(
                new TableWidth()
                {
                    Width = "0",
                    Type = TableWidthUnitValues.Auto
                },
                new TableJustification()
                {
                    Val = TableRowAlignmentValues.Center
                },
                new TableBorders(
                    new TopBorder()
                    {
                        Val = new DocumentFormat.OpenXml.EnumValue<BorderValues>(BorderValues.Single),
                        Size = (UInt32Value)12U
                    },
                    new BottomBorder()
                    {
                        Val = new DocumentFormat.OpenXml.EnumValue<BorderValues>(BorderValues.Single),
                        Size = (UInt32Value)12U
                    },
                    new LeftBorder()
                    {
                        Val = new DocumentFormat.OpenXml.EnumValue<BorderValues>(BorderValues.Single),
                        Size = (UInt32Value)12U
                    },
                    new RightBorder()
                    {
                        Val = new DocumentFormat.OpenXml.EnumValue<BorderValues>(BorderValues.Single),
                        Size = (UInt32Value)12U
                    },
                    new InsideHorizontalBorder()
                    {
                        Val = new DocumentFormat.OpenXml.EnumValue<BorderValues>(BorderValues.Single),
                        Size = (UInt32Value)12U
                    },
                    new InsideVerticalBorder()
                    {
                        Val = new DocumentFormat.OpenXml.EnumValue<BorderValues>(BorderValues.Single),
                        Size = (UInt32Value)12U
                    }
                )));

            //header
            TableRow _tr = new TableRow(
                new TableRowProperties(
                    new TableRowHeight()
                    {
                        Val = (UInt32Value)435U
                    },
                    new Justification()
                    {
                        Val = JustificationValues.Center
                    })
            );
            // The header row above is 435 twentieths of a point high, which is 21.75 pt. Each
            // header gets a cell with 15 percent pattern shading in automatic colours, and its
            // text is bold and centred.
            foreach (var item in Header)
            {
                TableCell _tc = new TableCell(
                    new TableCellProperties(
                         new TableCellWidth()
                         {
                             Type = TableWidthUnitValues.Auto
                         },
                        new Shading()
                        {
                            Val = ShadingPatternValues.Percent15,
                            Color = "auto",
                            Fill = "auto"
                        },
                        new TableCellVerticalAlignment()
                        {
                            Val = TableVerticalAlignmentValues.Center
                        })
                );

                Paragraph _p = new Paragraph(
                    new ParagraphProperties(
                        new SpacingBetweenLines()
                        {
                            After = "0"
                        },
                        new TextAlignment()
                        {
                            Val = VerticalTextAlignmentValues.Center
                        },
                        new Justification()
                        {
                            Val = JustificationValues.Center
                        }));
                Run _r = new Run();
                _r.Append(new RunProperties(
                            new Bold()
                            ));
                _r.Append(new Text(item));

                _p.Append(_r);

                // When Utility.MetricInfo.GetSymbol returns non-empty text for the header, that
                // text follows in a second bold run, raised as superscript, in the same paragraph.
                string symbol = Utility.MetricInfo.GetSymbol(item);
                if (!string.IsNullOrEmpty(symbol))
                {
                    _r = new Run();
                    _r.Append(new RunProperties(
                           new Bold(),
                           new VerticalTextAlignment()
                           {
                               Val = VerticalPositionValues.Superscript
                           }));
                    _r.Append(new Text(symbol));
                    _p.Append(_r);
                }

                _tc.Append(_p);

                _tr.Append(_tc);
            }
            _t.Append(_tr);

            //create cell
            foreach (DataRow row in Table.Rows)
            {
                _tr = new TableRow();
                for (int i = 0; i < Table.Columns.Count; i++)
                {
                    // Skips every column whose name contains the character 0 anywhere: "Col10" and
                    // "0x" are left out, while "Col1" is kept. The index i still counts all
                    // columns, so row[i] reads the same column whose name was tested.
                    if (Table.Columns[i].ColumnName.LastIndexOf("0") >= 0) continue;
                    TableCell _tc = new TableCell(
                        new TableCellProperties(
                            new TableCellWidth()
                            {
                                Type = TableWidthUnitValues.Auto
                            },
                            new TableCellVerticalAlignment()
                            {
                                Val = TableVerticalAlignmentValues.Center
                            })
                    );
                    // row[i].ToString turns DBNull into an empty cell. After = 0 removes the space
                    // after each cell's paragraph.
                    Paragraph _p = new Paragraph(
                                new ParagraphProperties(
                                    new SpacingBetweenLines()
                                    {
                                        After = "0"
                                    },
                                    new Justification()
                                    {
                                        Val = JustificationValues.Center
                                    }),
                                new Run(
                                    new Text(row[i].ToString())
                                )
                            );

                    _tc.Append(_p);

                    _tr.Append(_tc);
                }
                _t.Append(_tr);
            }

            // The first TableWidth is the table's own, inside the TableProperties added first;
            // cells use TableCellWidth, a different element. 5000 in Pct units, which are
            // fiftieths of a percent, is 100 percent of the available width.
            var w = _t.Descendants<TableWidth>().First();
            w.Width = "5000";
            w.Type = TableWidthUnitValues.Pct;

            docBody.Append(_t);

            // Unlike in AddImage, the caption here comes after the table, because the table is
            // already in the body.
            if (!string.IsNullOrEmpty(TableName)) AddParagraph(TableName, JustificationValues.Center, true, "0000FF");

            AddParagraph("Note: ", JustificationValues.Both, true, "C00000");
        }
        #endregion

        #region Image Manager PlaceHolder
        public void SetPicturePlaceHolder(string Name, Image Image)
        {
            // The tag is matched ignoring case, and the first matching content control's first
            // picture is used. The relationship id must name an ImagePart of the main part.
            // With no such control there is no picture to replace.
            string rId = GetImageRelID(Name);
            if (string.IsNullOrEmpty(rId)) return;
            ImagePart imagePart = (ImagePart)mainPart.GetPartById(rId);
            // New bytes replace the existing part's whole content and its relationship is kept, so
            // every picture that embeds this part shows the new image. The part's declared image
            // type does not change.
            BinaryWriter writer = new BinaryWriter(imagePart.GetStream(FileMode.Create));
            writer.Write(Utility.ToByte(Image));
            // Closing the writer also closes the part stream it wraps, so the bytes are flushed to
            // the part and the stream cannot be used afterwards.
            writer.Close();
        }
        #endregion
    }
}
