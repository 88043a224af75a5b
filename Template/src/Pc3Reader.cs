/*
 * Declares a reader type whose single method takes no arguments and returns nothing.
 */
namespace Template
{
    public class Pc3Reader
    {
        public void LirePC3()
        {
        }
    }
}
