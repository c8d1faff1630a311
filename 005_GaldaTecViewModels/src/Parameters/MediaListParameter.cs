/*
 * Filter input for media lists: cid, tag, a keyType/keyId pair and mType.
 */
namespace GaldaTec.ViewModels.Parameters
{
    public class MediaListParameter
    {
        public int cid { get; set; }
        public string tag { get; set; }
        public short keyType { get; set; }
        public int keyId { get; set; }
        public short mType { get; set; }
    }
}
