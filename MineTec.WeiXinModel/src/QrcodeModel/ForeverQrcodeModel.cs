/*
 * Builds a permanent-scene QR code request: action_name is QR_LIMIT_SCENE and action_info nests a
 * scene holding the string scene_str. There is no expiry field, unlike the temporary model.
 */
using WeldeRio.Utility;

namespace MineTec.WeiXinModel.QrcodeModel
{
    public class ForeverQrcodeModel
    {
        public ForeverQrcodeModel()
        {
            // The nested scene chain is created here, so callers only need to set
            // action_info.scene.scene_str.
            action_name = QrcodeTypeOption.QR_LIMIT_SCENE;
            action_info = new ForeverQrcodeScene();
        }

        [Field(Name = "action_name", Order = 2)]
        public QrcodeTypeOption action_name { get; set; }

        [Field(Name = "action_info", Order = 3)]
        public ForeverQrcodeScene action_info { get; set; }
    }

    public class ForeverQrcodeScene
    {
        public ForeverQrcodeScene()
        {
            scene = new ForeverScene();
        }

        [Field(Name = "scene", Order = 1)]
        public ForeverScene scene { get; set; }
    }

    public class ForeverScene
    {
        public ForeverScene()
        {
            scene_str = string.Empty;
        }

        [Field(Name = "scene_str", Order = 1)]
        public string scene_str { get; set; }
    }
}
