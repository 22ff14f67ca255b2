/*
 * Opens the NPC merge screen in one of two modes. Awake wires the panel's buttons. Start fetches
 * the NPCGemMergeCanvasComponent that the handlers use. Each mode button shows the knapsack and
 * merge canvases, resets and retitles the merge canvas, and hides this chooser. It then replaces
 * the merge canvas's recipe list with that mode's MergeMethod instances.
 */
using UnityEngine;
using UnityEngine.UI;
using ETModel;
using Object = UnityEngine.Object;
namespace ETHotfix
{
    public class NPCGemMergeChoseCanvasComponent : Component, IAwake, IStart
    {
        private Transform panel;
        /// <summary>
        /// Assigned in Start and dereferenced by every mode handler, so the handlers depend on
        /// Start having run first.
        /// </summary>
        private NPCGemMergeCanvasComponent mergeCanvasComponent;
        public void Awake()
        {
            Transform tempTrans = this.GetParent<UI>().Panel.transform;
            this.panel = tempTrans;


            tempTrans.Find("Background/NoramalBtn").GetComponent<Button>().onClick.AddSingleListener(this.OnNormalBtn);
            tempTrans.Find("Background/ZhuoYueBtn").GetComponent<Button>().onClick.AddSingleListener(this.OnZhuoYueBtn);
            tempTrans.Find("Background/ShuXingBtn").GetComponent<Button>().onClick.AddSingleListener(this.OnShuXingBtn);
            tempTrans.Find("Background/CloseBtn").GetComponent<Button>().onClick.AddSingleListener(this.OnCloseBtn);
            // The background mask shares the close handler, so a click outside the dialog also
            // hides the chooser.
            tempTrans.Find("bg_mask").GetComponent<Button>().onClick.AddSingleListener(this.OnCloseBtn);

}
        
        /// <summary>
        /// ClearMethod runs before the AddMethod calls so that recipes from an earlier click or the
        /// other mode are not kept or added twice.
        /// </summary>
        private void OnNormalBtn()
        {
            UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.NPCGemMergeCanvas);
            mergeCanvasComponent.RefreshNPCMergeData();
            mergeCanvasComponent.ShowDuihuan(false);
            // Reaches the same NPCGemMergeCanvasComponent through GetUI instead of the cached
            // field.
            UGUIComponent.Instance.GetUI(UIType.NPCGemMergeCanvas).GetComponent < NPCGemMergeCanvasComponent>().SetTitle("Normal Combination");
            UGUIComponent.Instance.InVisibilityUI(UIType.NPCGemMergeChoseCanvas);
            mergeCanvasComponent.ClearMethod();
            mergeCanvasComponent.AddMethod(new MergeMethodDijiMOjingShi());
            mergeCanvasComponent.AddMethod(new MergeMethodGem());
            mergeCanvasComponent.AddMethod(new MergeMethodGuoShi());
            mergeCanvasComponent.AddMethod(new MergeMethodGoldFlag());
            mergeCanvasComponent.AddMethod(new MergeMethodWing());
            mergeCanvasComponent.AddMethod(new MergeMethodWing2());
            mergeCanvasComponent.AddMethod(new MergeMethodWing2PiFeng());
            mergeCanvasComponent.AddMethod(new MergeMethodZhengFuZheWings());
            mergeCanvasComponent.AddMethod(new MergeMethodWing3());
            mergeCanvasComponent.AddMethod(new MergeMethodShenYingZhiyu());
            mergeCanvasComponent.AddMethod(new MergeMethodCangBaoMap());
            mergeCanvasComponent.AddMethod(new MergeMethodTouMingPiFeng());
            mergeCanvasComponent.AddMethod(new MergeMethodEMoGuangChangPass());
            mergeCanvasComponent.AddMethod(new MergeMethodPet());
            mergeCanvasComponent.AddMethod(new MergeMethodPet_new());
            mergeCanvasComponent.AddMethod(new MergeMethodPet2_new());
            mergeCanvasComponent.AddMethod(new MergeMethodPet3_new());
            mergeCanvasComponent.AddMethod(new MergeMethodPet2());
            mergeCanvasComponent.AddMethod(new MergeMethodRegeneStone());
            mergeCanvasComponent.AddMethod(new MergeMethodPet3());
			mergeCanvasComponent.AddMethod(new RefiningPets());
            mergeCanvasComponent.AddMethod(new Merge380SystemEquip());
            mergeCanvasComponent.AddMethod(new MergeInlayItem2Mounts());
            mergeCanvasComponent.AddMethod(new MergeJiaLuDaZhiYu());
            mergeCanvasComponent.AddMethod(new MergeMethodWing4());
			mergeCanvasComponent.AddMethod(new MergeMethodDaTianShiUpGrade());
            mergeCanvasComponent.AddMethod(new MergeMethodAnHeiTaoZhuang_Equip());
            mergeCanvasComponent.AddMethod(new MergeMethodZhongJiAngel());
            mergeCanvasComponent.AddMethod(new MergeMethodShenShengTaoZhuang_Equip());
            mergeCanvasComponent.AddMethod(new MergeMethodXueSeTaoZhuang_EquipItem());
            mergeCanvasComponent.AddMethod(new MergeMethod_NiTianShenHuaWeapon());

        }

        private void OnZhuoYueBtn()
        {
            UGUIComponent.Instance.VisibleUI(UIType.KnapsackCanvas);
            UGUIComponent.Instance.VisibleUI(UIType.NPCGemMergeCanvas);
            mergeCanvasComponent.RefreshNPCMergeData();
            mergeCanvasComponent.ShowDuihuan(false);
            
            // Chaos mode registers a single recipe, MergeMethodMaya.
            mergeCanvasComponent.SetTitle("Chaos Combination");
            UGUIComponent.Instance.InVisibilityUI(UIType.NPCGemMergeChoseCanvas);

            mergeCanvasComponent.ClearMethod();
            mergeCanvasComponent.AddMethod(new MergeMethodMaya());

        }

        private void OnShuXingBtn()
        {
        }

        private void OnCloseBtn()
        {
            // Only hides the chooser; the merge canvas and its recipe list are left as they are.
            UGUIComponent.Instance.InVisibilityUI(UIType.NPCGemMergeChoseCanvas);
        }

        public void Start()
        {
            // The merge canvas is shown and at once hidden before the lookup, so it starts hidden
            // until a mode button makes it visible again.
            UGUIComponent.Instance.VisibleUI(UIType.NPCGemMergeCanvas);
            UGUIComponent.Instance.InVisibilityUI(UIType.NPCGemMergeCanvas);
            mergeCanvasComponent = UGUIComponent.Instance.GetUI(UIType.NPCGemMergeCanvas).GetComponent<NPCGemMergeCanvasComponent>();
            mergeCanvasComponent.ShowDuihuan(false);
        }

        
    }
}
