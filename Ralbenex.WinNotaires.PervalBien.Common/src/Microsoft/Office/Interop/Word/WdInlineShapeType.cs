/*
 * Lists Word's inline shape kinds by the COM integer values that InlineShape.Type returns; members
 * are in name order, so values must match Word's and are not sequential.
 */
namespace Microsoft.Office.Interop.Word
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdInlineShapeType")]
    public enum WdInlineShapeType
    {
        wdInlineShapeChart = 12,
        wdInlineShapeDiagram = 13,
        wdInlineShapeEmbeddedOLEObject = 1,
        wdInlineShapeHorizontalLine = 6,
        wdInlineShapeLinkedOLEObject = 2,
        wdInlineShapeLinkedPicture = 4,
        wdInlineShapeLinkedPictureHorizontalLine = 8,
        wdInlineShapeLockedCanvas = 14,
        wdInlineShapeOLEControlObject = 5,
        wdInlineShapeOWSAnchor = 11,
        /// <summary>
        /// Only this value, 3, is deleted when images are removed; linked pictures (4) and picture
        /// bullets (9) stay.
        /// </summary>
        wdInlineShapePicture = 3,
        wdInlineShapePictureBullet = 9,
        wdInlineShapePictureHorizontalLine = 7,
        wdInlineShapeScriptAnchor = 10,
        wdInlineShapeSmartArt = 15
    }
}
