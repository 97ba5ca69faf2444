/*
 * Drives one battle character's display: position, facing, animator actions, a health bar with
 * floating numbers, and buff effects or icons. Awake caches child objects by fixed names (Text,
 * Role, Role/Anims, Hp, Hp/BuffIcons) and takes the health bar's local height as the anchor for
 * numbers and effects, so the prefab must keep that layout. Hit and InitHp keep _hp and _maxHp and
 * feed their ratio to the bar; SetBuffs reconciles the shown buffs against the current state list.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Plugins.Core.PathCore;
using System.Collections.Generic;

public class RoleMono : MonoBehaviour
{
    GameObject role;
    Animator anims;
    Text nameText;
    GameObject hpObj;
    Progress hpBar;
    GameObject buffBox;

    void Awake()
    {
        this.nameText = this.gameObject.transform.Find("Text").GetComponent<Text>();
        this.role = this.gameObject.transform.Find("Role").gameObject;
        this.anims = this.role.transform.Find("Anims").GetComponent<Animator>();

        this.hpObj = this.gameObject.transform.Find("Hp").gameObject;
        this.hpBar = hpObj.transform.GetComponent<Progress>();
        this.buffBox = this.hpObj.transform.Find("BuffIcons").gameObject;

        this._roleHihgt = this.hpObj.transform.localPosition.y;
        // 走动过程中数值变化的时间，也就是血条滚动的时间
        this.hpBar.SetSpeed(delayTime);

        // The animator plays every action at double speed.
        anims.speed = 2;
    }
    /// <summary>
    /// Current position: SetPos sets it and ChangePos adds to it, e.g. SetPos(10, 0) then
    /// ChangePos(5, -2) places the object at (15, -2).
    /// </summary>
    float initX;
    float initY;
    public void SetPos(float px, float py)
    {
        this.initX = px;
        this.initY = py;
        this.gameObject.transform.localPosition = new Vector3(this.initX, this.initY);
    }
    public void ChangePos(float px, float py)
    {
        this.initX += px;
        this.initY += py;
        this.gameObject.transform.localPosition = new Vector3(this.initX, this.initY);
    }
    public void SetName(string txt)
    {
        this.nameText.text = txt;
    }

    int _maxHp = 1;/// 当前血量上限
    int _hp = 1;   /// 当前血量

    public int maxHp
    {
        get
        {
            return _maxHp;
        }
        set
        {
            _maxHp = value;
        }
    }

    public int hp
    {
        get
        {
            return _hp;
        }
        set
        {
            _hp = value;
        }
    }

    float _roleHihgt;
    public float roleHihgt
    {
        get
        {
            return this._roleHihgt;
        }
        set
        {
            this._roleHihgt = value;
        }
    }

    public void RoleDirection(float value)
    {
        // value is the x scale, so -1 mirrors the character and 1 restores it; only the Role child
        // flips, not the name or health bar.
        this.role.transform.localScale = new Vector3(value, 1);
    }

    public void Attack()
    {
        this.SetAction(AnimsAction.Attack);
    }

    const float delayTime = 0.5f;
    /// <summary>
    /// 承受伤害
    /// </summary>
    /// <param name="demage">伤害值</param>
    /// <param name="NewHp">受伤后的血量</param>
    /// <param name="type">伤害类型</param>
    /// <param name="revive">大于0表示复活</param>
    public void Hit(int demage, int NewHp, HurtType type, int revive = 0)
    {
        // 计算伤害 直接加减血
        if (demage > 0 || type == HurtType.Miss)
        {
            // A floating number appears for real damage and for misses; zero damage of another
            // type only updates the bar. It is placed 30 units below the health-bar height.
            GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.NumContainer, "HpNumContainer", this.gameObject);
            obj.transform.localPosition = new Vector3(0, this.roleHihgt - 30);
            obj.transform.GetComponent<HpNum>().SetShowNum(demage, type);
        }

        this._hp = NewHp;
        // Casting before dividing keeps the fraction: NewHp 30 with _maxHp 120 gives 0.25, where
        // integer division would give 0.
        this.hpBar.SetChange(-1, (float)this._hp / this._maxHp);

        // A miss plays no hit, death or revive animation.
        if (type != HurtType.Miss)
        {
            this.SetAction(AnimsAction.Hit);
            // 检查是否死亡
            if (this._hp <= 0)
            {
                this.SetAction(AnimsAction.Die);
                // Plays the die trigger and destroys this GameObject 1.2 seconds later.
                Destroy(this.gameObject, 1.2f );
            }
            else if(revive > 0)
            {
                // 复活,先0再正常值
                this.hpBar.SetBar(0);
                // Revive: the bar drops to zero at once, and one second later Revive returns to
                // idle and moves the bar back to the ratio of the NewHp already stored.
                this.Invoke("Revive", 1);
            }
        }
    }
    void Revive()
    {
        this.SetAction(AnimsAction.Idel);
        this.hpBar.SetChange(0, (float)this._hp / this._maxHp);
    }

    /// <summary>
    /// 初始化Hp走一遍
    /// </summary>
    /// <param name="curHp"></param>
    public void InitHp(int curHp, int hp_lim)
    {
        // hp_lim must be positive, since 0 makes the float division give infinity or NaN. This
        // uses SetBar where Hit uses SetChange.
        this._hp = curHp;
        this._maxHp = hp_lim;
        this.hpBar.SetBar((float)this._hp / this._maxHp);
    }

    /// <summary>
    /// 改变该角色的动作状态
    /// </summary>
    /// <param name="type">Type.</param>
    public void SetAction(AnimsAction type)
    {
        if(this.anims == null)
        {
            return;
        }
        switch (type)
        {
            // Idel and Walk set the walk bool, which persists; the other actions fire triggers.
            case AnimsAction.Idel:
                this.anims.SetBool("walk", false);
                break;
            case AnimsAction.Walk:
                this.anims.SetBool("walk", true);
                break;
            case AnimsAction.Attack:
                this.anims.SetTrigger("attack");
                break;
            case AnimsAction.Hit:
                this.anims.SetTrigger("hit");
                break;
            case AnimsAction.Die:
                this.anims.SetTrigger("die");
                break;
            case AnimsAction.OpenBox:
                this.anims.SetTrigger("open");
                break;
            default:
                break;
        }
    }

    List<ObjectVo> buffIdList = new List<ObjectVo>();
    /// <summary>
    /// 更新buff显示
    /// </summary>
    /// <param name="addBuffId">新加的buff</param>
    /// <param name="data">当前状态</param>
    public void SetBuffs(int addBuffId, BuffIconVo[] data)
    {
        // 可能未来的buff排在已有的buff之前
        for (int i = 0; i < this.buffIdList.Count; i++)
        {
            // Each shown buff is looked up in data by icon id. A match equal to addBuffId clears
            // addBuffId so it is not added twice; no match means the buff ended, so its object is
            // destroyed and it leaves the list.
            bool find = false;
            ObjectVo vo = this.buffIdList[i];
            for (int j = 0; j < data.Length; j++)
            {
                if (vo.id == data[j].icon)
                {
                    find = true;
                    // 无重复添加
                    if (vo.id == addBuffId)
                    {
                        addBuffId = 0; // 清空本次新增buff
                        break;
                    }
                }
            }
            if (!find && vo != null)
            {
                //buff消失，删除图标
                GameObject.Destroy(vo.obj);

                this.buffIdList.Remove(vo);
                // Stepping i back stops the element that shifted into slot i from being skipped.
                // Example: shown [1306, 2306, 1307], data icons [1307]: 1306 is removed at i=0, i
                // becomes -1, the loop resumes at 0 with 2306, removes it too, then keeps 1307.
                i--; // 删元素后要-1
                if (vo.id == 2306)
                {
                    // AddBuff stops the animator for id 2306, so removing that buff restarts it.
                    anims.enabled = true;
                }
            }
        }
        // An addBuffId still above 0 was not already shown and is appended to the list.
        if (addBuffId > 0)
        {
            this.AddBuff(addBuffId);
        }
    }

    void AddBuff(int buffId)
    {
        ObjectVo obj = new ObjectVo();
        obj.id = buffId;
        // The listed ids load an effect prefab named by the id, anchored at the bottom, top or
        // centre of the role; any other id gets a BuffIcon in buffBox.
        switch (buffId)
        {
            case 2306:
                obj.obj = this.AddBuffEffect(buffId, TEAM_TYPE.TEAM_A, SKILL_EFFECT_TYPE.bottom);
                this.anims.enabled = false;
                break;
            case 1307:
            case 3311:
            case 3313:
                obj.obj = this.AddBuffEffect(buffId, TEAM_TYPE.TEAM_A, SKILL_EFFECT_TYPE.top);
                break;
            case 1306:
            case 3312:
                obj.obj = this.AddBuffEffect(buffId, TEAM_TYPE.TEAM_A, SKILL_EFFECT_TYPE.center);
                break;
            default:
                //暂时只显示图片
                obj.obj = this.CreateBuffPic(buffId);
                break;
        }

        this.buffIdList.Add(obj);
    }

    GameObject AddBuffEffect(int buffID, TEAM_TYPE att_team_group, SKILL_EFFECT_TYPE type)
    {
        GameObject effect = Singleton<ResourceManager>.Instance.Load(ResourceType.Skill, buffID.ToString(), this.gameObject);

        float height = this.roleHihgt;

        // With roleHihgt 80, top gives offset 80, center 40 and bottom 0.
        float offset = 0;
        if (effect != null)
        {
            switch (type)
            {
                case SKILL_EFFECT_TYPE.top:
                    offset = height;
                    break;
                case SKILL_EFFECT_TYPE.center:
                    offset = height / 2;
                    break;
                case SKILL_EFFECT_TYPE.bottom:
                    offset = 0;
                    break;
            }

            if (att_team_group == TEAM_TYPE.TEAM_B)
            {
                //效果朝向，翻转
                effect.transform.localScale = new Vector3(-1, 1);

            }
            effect.transform.localPosition = new Vector3(0, offset); //某个技能播放出现的位置
        }
        // When Load returns null no transform is set, and the null is stored in the ObjectVo as it
        // is.
        return effect;
    }

    GameObject CreateBuffPic(int id)
    {
        GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.Battle, "BuffIcon", this.buffBox);
        obj.transform.GetComponent<BuffIcon>().SetData(id);
        return obj;
    }
}
