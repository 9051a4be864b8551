/*
 * Id and name shared by recorder and camera entries.
 */
namespace RC.ApiClient.Entities
{
    public class P2PDeviceBase
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
