namespace WelvaRio
{
    /// <summary>
    /// Horizontal line, vertical line, or both crossing.
    /// </summary>
    public enum TCursorStyle { ctHorizontal, ctVertical, ctCross };

}
