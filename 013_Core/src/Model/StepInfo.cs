namespace Core.Model
{
    /// <summary>A step of a server job that reports progress, seen without its kind: its percent and the step within it, of another kind.</summary>
    public class StepInfo
    {
        public double Percent { get; set; }
        public StepInfo Child { get; set; }

        /// <summary>The step as one of kind T (null when it is of another kind).</summary>
        public StepInfo<T> To<T>()
        {
            return this as StepInfo<T>;
        }
    }

    /// <summary>A step of a server job that reports progress: its name, its percent and the step within it.</summary>
    public class StepInfo<T> : StepInfo
    {
        public T Name { get; set; }
        public new StepInfo<T> Child { get; set; }
    }
}
