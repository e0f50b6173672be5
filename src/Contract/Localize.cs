/*
 * Holds one text in two forms, JP and EN.
 */
namespace D4Viewer.Contract
{
    public class Localize
    {
        public string JP { get; set; }
        public string EN { get; set; }


        public Localize() { }
    }
}
