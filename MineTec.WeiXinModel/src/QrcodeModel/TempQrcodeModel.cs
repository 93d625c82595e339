/*
 * Builds a temporary-scene QR code request: expire_seconds, a fixed action_name of QR_SCENE, and
 * action_info nesting a scene with a numeric scene_id. The nested chain is created up front, so
 * callers only set expire_seconds and scene_id.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    public class TempQrcodeModel
    {
         public TempQrcodeModel()
        {
            expire_seconds = 0;
            // action_name has a private setter, so in the code shown this constructor is the only
            // place that assigns it and it stays QR_SCENE.
            action_name = QrcodeTypeOption.QR_SCENE;
            action_info = new TempQrcodeScene();
        }

        [Field(Name = "expire_seconds", Order = 1)]
        public int expire_seconds { get; set; }

        [Field(Name = "action_name", Order = 2)]
        public QrcodeTypeOption action_name { get; private set; }

        [Field(Name = "action_info", Order = 3)]
        public TempQrcodeScene action_info { get; set; }
    }

    public class TempQrcodeScene
    {
        public TempQrcodeScene()
        {
            scene = new TempScene();
        }

        [Field(Name = "scene", Order = 1)]
        public TempScene scene { get; set; }
    }

    public class TempScene
    {
        public TempScene()
        {
            // scene_id starts at 1, not 0, so a request built without setting it still carries
            // scene 1.
            scene_id = 1;
        }

        [Field(Name = "scene_id", Order = 1)]
        public long scene_id { get; set; }
    }
}
