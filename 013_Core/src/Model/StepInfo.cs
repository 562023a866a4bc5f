namespace Core.Model
{
    /// <summary>A step of a server job that reports progress: its name, its percent and the step within it.</summary>
    public class StepInfo<T>
    {
        public T Name { get; set; }
        public double Percent { get; set; }
        public StepInfo<T> Child { get; set; }
    }
}
