namespace Core.Model.PdfConvert
{
    /// <summary>A page (numbered from 1) and the degrees it is turned clockwise.</summary>
    public class PdfPageRotate
    {
        public int PageNum { get; set; }
        public int RotateDegree { get; set; }
    }
}
