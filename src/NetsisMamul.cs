/*
 * Root of a parsed BOM tree; ReceteDoldur returns one holding the top-level rows.
 */
namespace NetsisBOM
{
    public class NetsisMamul : NetsisAraBilesen
    {
    }
}
