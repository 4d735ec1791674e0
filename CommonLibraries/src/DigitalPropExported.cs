/*
 * Serializable records that pair a prop identifier and folder name with one image record holding a
 * server id, raw bytes and a hash.
 */
namespace CommonLibraries {
    [System.Serializable()]
    public class DigitalPropExported {
        public string EventPropId { set; get; }
        public DigitalPropImageExported Image { set; get; }
        public string FolderName { set; get; }
    }

    [System.Serializable()]
    public class DigitalPropImageExported {
        public int ServerId { set; get; }
        public byte[] ImageData { set; get; }
        public string ImageHash { set; get; }
    }
}
