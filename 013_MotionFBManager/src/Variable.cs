namespace MotionFBManager
{
    /// <summary>One variable of an FB parameter file (the Variable elements of Variables), found by its name.</summary>
    public class Variable
    {
        public string Name { get; set; }
    }
}
