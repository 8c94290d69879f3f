/*
 * Tracks a fixed, named set of BMS flags, each tagged with one of four group strings: "状态", "告警",
 * "保护" or "故障". Init must be called first, because the list starts empty and every lookup made
 * before it reports false or nothing. Callers then raise flags by name with SetValue and read them
 * back one at a time with GetOneState or by group with GetTypeState. A flag only moves from false
 * to true; the one way back to false is another Init call, which rebuilds the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BMS_TOOL
{
    /// <summary>
    /// Each instance owns its own flag list, so flags raised on one StatusType are not seen by
    /// another.
    /// </summary>
    public class StatusType
    {
        /// <summary>
        /// 用于赋值
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="bValue"></param>
        public bool SetValue(string strName,bool bValue)
        {
            // Scans in list order and stops at the first entry whose Name equals strName exactly,
            // so a misspelled or unknown name changes nothing and returns false.
            for (int i = 0; i < List.Count; i++)
            {
                if (strName==List[i].Name)
                {
                    // Only a true value is written; passing false leaves the flag as it was, so a
                    // flag raised once stays raised until Init. For example, calling SetValue with
                    // false on a flag that is already true returns true, and the flag still reads
                    // true.
                    if (bValue==true)
                    {
                        List[i].Value = bValue;
                    }
                    
                    // True means the name exists, not that the value changed: a call with false on
                    // a known name also returns true.
                    return true;
                }
            }
            // Reached only when no entry has that name, which includes the case where Init has not
            // been called and the list is empty.
            return false;
        }

        /// <summary>
        /// Returns the Value of the first entry with that exact name, and false both for an unknown
        /// name and for a known flag that is not raised, so this method cannot tell the two cases
        /// apart.
        /// </summary>
        public bool GetOneState(string name)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (name == List[i].Name) return List[i].Value;
            }
            return false;
        }

        //获取测多组状态
        public string[] GetTypeState(string Type)
        {
            // Collects names rather than entries, so callers get strings they can display or pass
            // back to GetOneState or SetValue.
            List<string> list = new List<string>();
            for (int i = 0; i < List.Count; i++)
            {
                // Both the group and the raised state must match; Type is compared exactly, so
                // passing a flag name instead of a group string yields an empty array.
                if (Type == List[i].Type && List[i].Value == true)
                {
                    list.Add(List[i].Name);
                }
            }
            // Names come out in Init order, and an unknown group or a group with no raised flags
            // gives an empty array, never null. For example, after SetValue("短路保护", true) and
            // SetValue("反接保护", true), GetTypeState("保护") returns those two names with "反接保护"
            // first, because Init adds it earlier.
            return list.ToArray();
        }

        /// <summary>
        /// One flag: Name is the key the lookups compare against, Type is its group string, and
        /// Value is whether it is raised.
        /// </summary>
        public class StateType
        {
            public string Name;
            public string Type;
            public bool Value;
        }
        /// <summary>
        /// Private and empty until Init, so every read and write goes through the methods above; a
        /// new StatusType reports every flag as false and every group as empty.
        /// </summary>
        private List<StateType> List = new List<StateType>();
        /// <summary>
        /// Rebuilds the flag table from scratch and puts every flag back to false, so it serves
        /// both as first setup and as a full reset.
        /// </summary>
        public void Init()
        {
            // Clearing first stops repeated calls from appending a second copy of every entry,
            // which would otherwise make the list grow with each reset.
            List.Clear();
            // The order of these Add calls is the order in which GetTypeState returns names; the
            // "状态" group has 30 entries, running from here through "主动均衡模块接入".
            List.Add(new StateType() { Name = "限流开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "充电MOS开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "放电MOS开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "有效充电电流", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "有效放电电流", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "加热膜开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "充电器在线", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "满充状态", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "蜂鸣器响", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "预充MOS开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "防打火状态使能", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "充电匹配状态使能", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "DTU电源关闭", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "通讯防盗功能开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "陀螺仪防盗功能开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "陀螺仪防盗激活", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "满充计算使能", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "智能间歇充电", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "禁止开启放电限流", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "继电器2闭合", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "继电器1闭合", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "脱扣器闭合", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "满充请求", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "强充请求", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "风扇开启", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "ACC状态", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "C+Mos", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "DCDC使能", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "加热膜接入", Type = "状态", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块接入", Type = "状态", Value = false });

            // The "告警" group, 30 entries; some names here closely match names in other groups,
            // such as "温度传感器失效告警" here and "温度传感器失效" under "故障", so callers must pass the exact
            // string for the group they mean.
            List.Add(new StateType() { Name = "单体欠压告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "单体过压告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "总电压低告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "容量低告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "充电高温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "充电低温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "放电高温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "放电低温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "总电压过压告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "MOS温度告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "环境低温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "环境高温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "电芯低温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "电芯高温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "放电过流告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "充电过流告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "均衡温度告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "MOS高温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "电芯压差大告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "SOH异常告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "采集线断线告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "电芯失效告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "消防事件告警", Type = "告警", Value = false });
            // Grouped as "告警" even though the name ends in 状态, so GetTypeState("状态") leaves out
            // this entry and the next.
            List.Add(new StateType() { Name = "电池非法状态", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "SOH标定状态", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "电池丢失告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "接口温度高温告警", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "从机掉线", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "主机掉线", Type = "告警", Value = false });
            List.Add(new StateType() { Name = "温度传感器失效告警", Type = "告警", Value = false });

            // The "保护" group, 45 entries and the largest; it holds near-identical names such as
            // "充电过流保护", "充电过流1保护" and "充电过流2保护", and each is a separate flag raised on its own.
            List.Add(new StateType() { Name = "充电温度保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "放电温度保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "电池高温保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "电池低温保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "高温禁放保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "低温禁放保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "高温禁充保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "低温禁充保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "电芯超高温保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "环境高温保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "环境低温保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "MOS温度保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "均衡温度保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "放电过流1保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "放电过流2保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "充电过流保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "充电过流1保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "充电过流2保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "充电过流锁定", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "放电过流锁定", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "总电压过压保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "总电压欠压保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "单体过压保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "单体欠压保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "反接保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "短路保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "短路保护锁定", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "放电MOS强制断开", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "充电MOS强制断开", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "容量低保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "电芯超低压保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "电芯压差大保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "温差大保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "DCDC硬件保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "DCDC过温保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "系统锁", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "环境温度充电保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "环境温度放电保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "接口温度高温保护", Type = "保护", Value = false });            
            List.Add(new StateType() { Name = "陀螺仪防盗锁定", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "安全保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "加热膜异常", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "总体满充保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "单体满充保护", Type = "保护", Value = false });
            List.Add(new StateType() { Name = "隔离保护", Type = "保护", Value = false });

            // The "故障" group, 32 entries, ending the table; together with the other groups that
            // makes 137 flags, each matched only by its exact Name.
            List.Add(new StateType() { Name = "充电器故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "模块通讯中断", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "电池组失效", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "放电MOS失效", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "充电MOS失效", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "电流传感器失效", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "AFE供电异常", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "温度传感器失效", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "电芯损坏", Type = "故障", Value = false });
            // Filed under "故障" even though the name ends in 保护, so GetTypeState("保护") does not
            // return it; the same holds for "限流异常保护" below.
            List.Add(new StateType() { Name = "采集线异常保护", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "电池总压异常", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "电源电压异常", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "放电MOS驱动电压异常", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "充电MOS驱动电压异常", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "预充电路故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "保险丝熔断", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "陀螺仪故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "限流异常保护", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "加热膜开路故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "加热膜短路故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "加热膜失效故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块1故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块2故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块3故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块4故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块5故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块6故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块7故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "主动均衡模块8故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "采样故障", Type = "故障", Value = false });
            List.Add(new StateType() { Name = "热失控", Type = "故障", Value = false });


        }
    }
}
