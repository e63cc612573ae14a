/*
 * Model1 holds one settable Text string and has no behavior.
 */
namespace ValreVia
{
    public class Model1
    {
        public string Text { get; set; }
    }
}
