/*
 * Input for a role list: a KeyType/KeyId pair and a Limits string.
 */
namespace GaldaTec.ViewModels.Rols
{
    public class RoleListInputView
    {
        public short KeyType { get; set; }
        public int KeyId { get; set; }
        public string Limits { get; set; }
    }
}
