/*
 * Names the grid columns as enum members in declared order from 0, so projectfile is 0 and
 * textStyle is 24.
 */
namespace Template
{
    public enum clnName
    {
        projectfile,
        block,
        xRef,
        coordinate,
        echX,
        echY,
        angle,
        image,
        globalEch,
        /// <summary>
        /// Members ending in 1 and those ending in 2 form two matching groups of layer fields.
        /// </summary>
        LayerName1,
        acadColor1,
        lineType1,
        lineWeight1,
        LayerName2,
        acadColor2,
        lineType2,
        lineWeight2,
        activate,
        freeze,
        locked,
        acadText,
        textHeight,
        LayerName3,
        widthText,
        textStyle,
    }
}
