/*
 * Declares a callback type that receives one boolean save result.
 */
namespace GalvaNo.UserControls
{
    public delegate void DataDataBaseSaveClick(bool result);

  
}
