/*
 * Holds the option tables for the program's settings controls, where each entry pairs a display
 * text, mostly taken from ControlShowValue, with an integer code. Where an outer list wraps inner
 * lists, the outer index picks a variant and the inner list gives the options offered for it, so
 * voltageList[1] yields two entries. Static field initializers fill the tables when the type is
 * first used. Init then assigns fresh lists to all of them except BurnInterfactList. getEraseList
 * builds an erase option list apart from the static eraseList.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MIROZA.SubForm.ControlAbout
{
    /// <summary>
    /// Only static members, so every table is shared by all callers, and changing a list's contents
    /// is seen wherever that same list object is read.
    /// </summary>
    class ControlValue
    {
        /// <summary>
        /// 擦除列表
        /// </summary>
        public static List<List<EraseModel>> eraseList = new List<List<EraseModel>>() {
                new List<EraseModel>(){ em0, em1, em2 },
                new List<EraseModel>(){ em0, em1, em2, em3 }};

        /// <summary>
        /// 擦除列表 
        /// </summary>
        /// <param name="erase"></param>
        /// <returns></returns>
        public static List<EraseModel> getEraseList(int erase)
        {
            // The local eraseList and em0 to em4 hide the static field and getters of the same
            // names, so this method returns a new list and never touches the static eraseList.
            List<EraseModel> eraseList = new List<EraseModel>();
            EraseModel em0 = new EraseModel(ControlShowValue.NotErasure, 0);
            EraseModel em1 = new EraseModel(ControlShowValue.BlockErase, 1);
            EraseModel em2 = new EraseModel(ControlShowValue.FullErasure, 2);
            EraseModel em3 = new EraseModel(ControlShowValue.BANKErasure1, 3);
            EraseModel em4 = new EraseModel(ControlShowValue.BANKErasure2, 4);
            // erase 0 gives all five options with codes 0 to 4, and erase 1 gives the first three
            // with codes 0 to 2. Any other value matches no case and an empty list is returned.
            // Here 0 is the larger set, the reverse of eraseList, whose index 0 holds three
            // entries and index 1 holds four.
            switch (erase)
            {
                case 0:
                    eraseList.Add(em0);
                    eraseList.Add(em1);
                    eraseList.Add(em2);
                    eraseList.Add(em3);
                    eraseList.Add(em4);
                    break;
                case 1:
                    eraseList.Add(em0);
                    eraseList.Add(em1);
                    eraseList.Add(em2);
                    break;
            }
            // Each call creates new EraseModel instances, so a caller that edits the result does
            // not affect later calls.
            return eraseList;
        }

        /// <summary>
        /// Getters, not fields: each read builds a new EraseModel from ControlShowValue at that
        /// moment. The eraseList initializer above can use them although they are declared below
        /// it.
        /// </summary>
        static EraseModel em0 { get { return new EraseModel(ControlShowValue.NotErasure, 0); } }
        static EraseModel em1 { get { return new EraseModel(ControlShowValue.BlockErase, 1); } }
        static EraseModel em2 { get { return new EraseModel(ControlShowValue.FullErasure, 2); } }
        static EraseModel em3 { get { return new EraseModel(ControlShowValue.BANKErasure1, 3); } }
        static EraseModel em4 { get { return new EraseModel(ControlShowValue.BANKErasure2, 4); } }



        /*** 读保护列表 * 读保护列表 属性 ***/
        static ReadProtectModel rp0 = new ReadProtectModel("Level-0", 0);
        static ReadProtectModel rp1 = new ReadProtectModel("Level-1", 1);
        static ReadProtectModel rp2 = new ReadProtectModel("Level-2", 2);
        /// <summary>
        /// rp0 to rp2 are fields built once. They must stay declared above this list, because
        /// static fields initialize in textual order and a field declared later would still be null
        /// here. Index 0 offers codes 0 and 1, and index 1 adds code 2.
        /// </summary>
        public static List<List<ReadProtectModel>> readProteceList = new List<List<ReadProtectModel>>() {
                new List<ReadProtectModel>() { rp0, rp1 },
                new List<ReadProtectModel>() { rp0, rp1, rp2 } };

        //校验列表
        public static List<List<CheckTypeModel>> checkTypeList = new List<List<CheckTypeModel>>(){
                new List<CheckTypeModel>() { ct0, ct1 },
                new List<CheckTypeModel>() { ct0, ct1, ct2, ct3 },
                new List<CheckTypeModel>() { ct0, ct1, ct2, ct3, ct4 } };


        /// <summary>
        /// In checkTypeList, index 0 offers codes 0 and 1, index 1 adds 2 and 3, and index 2 adds
        /// 4. In every variant the code equals the position.
        /// </summary>
        static CheckTypeModel ct0 { get { return new CheckTypeModel(ControlShowValue.NoneCheck, 0); } }
        static CheckTypeModel ct1 { get { return new CheckTypeModel(ControlShowValue.CheckALL, 1); } }
        static CheckTypeModel ct2 { get { return new CheckTypeModel(ControlShowValue.CRC32_MPEG_2, 2); } }
        static CheckTypeModel ct3 { get { return new CheckTypeModel(ControlShowValue.Checksum, 3); } }
        static CheckTypeModel ct4 { get { return new CheckTypeModel(ControlShowValue.FLMCheck, 4); } }



        //SWD速度
        static SwdSpeedModel spm0 { get { return new SwdSpeedModel(ControlShowValue.HighSpeed, 0); } }
        static SwdSpeedModel spm1 { get { return new SwdSpeedModel(ControlShowValue.MediumSpeed, 1); } }
        static SwdSpeedModel spm2 { get { return new SwdSpeedModel(ControlShowValue.LowSpeed, 2); } }
        /// <summary>
        /// Codes do not follow speed order, since 3 is super-high and 4 is super-low. swdSpeedList
        /// index 2, {spm0, spm1, spm2, spm4}, therefore holds code 4 at position 3, so entries must
        /// be matched by code, not by position.
        /// </summary>
        static SwdSpeedModel spm3 { get { return new SwdSpeedModel(ControlShowValue.SuperHighSpeed, 3); } }
        static SwdSpeedModel spm4 { get { return new SwdSpeedModel(ControlShowValue.SuperLowSpeed, 4); } }
      
        //swd速度列表
        public static List<List<SwdSpeedModel>> swdSpeedList = new List<List<SwdSpeedModel>>(){
                new List<SwdSpeedModel> {spm0, spm1, spm2},
                new List<SwdSpeedModel> {spm0, spm1, spm2, spm3, spm4 },
                new List<SwdSpeedModel> {spm0, spm1, spm2, spm4}
            };

        /// <summary>
        /// vm0 to vm3 are single instances shared by every variant list. Index 1 holds only codes 0
        /// and 2, so its position 1 carries code 2. Index 0 offers all four, index 2 leaves out
        /// code 3 and index 3 leaves out code 1.
        /// </summary>
        static VoltageModel vm0 = new VoltageModel(ControlShowValue.ExternalInput, 0);
        static VoltageModel vm1 = new VoltageModel("1.8V", 1);
        static VoltageModel vm2 = new VoltageModel("3.3V", 2);
        static VoltageModel vm3 = new VoltageModel("5V", 3);
        //目标电压列表     要根据不同的下标显示不同数据
        public static List<List<VoltageModel>> voltageList = new List<List<VoltageModel>>(){
                  new List<VoltageModel> {vm0, vm1, vm2, vm3 },
                  new List<VoltageModel> { vm0, vm2},
                  new List<VoltageModel> {vm0, vm1 ,vm2 },
                  new List<VoltageModel> {vm0, vm2, vm3 }
            };
       
        //目标机端序列表
        static EndianModel endm0 = new EndianModel(ControlShowValue.SmallEndMode, 0);
        static EndianModel endm1 = new EndianModel(ControlShowValue.LargeEndModel, 1);
        /// <summary>
        /// A flat list with no variants, holding codes 0 and 1 in position order.
        /// </summary>
        public static List<EndianModel> endianList = new List<EndianModel>() { endm0, endm1 };
        
        //机端信号同步
        static MachineSignalModel msm0 = new MachineSignalModel("GPIO1", 0);
        /// <summary>
        /// The value passed here is the stored code. Each of the four entries has a code of its
        /// own, 0 to 3.
        /// </summary>
        static MachineSignalModel msm1 = new MachineSignalModel("GPIO2", 1);
        static MachineSignalModel msm2 = new MachineSignalModel("GPIO3", 2);
        static MachineSignalModel msm3 = new MachineSignalModel("GPIO4", 3);
        /// <summary>
        /// msm0 to msm3 are declared above this line, so they are already set when it runs.
        /// </summary>
        public static List<MachineSignalModel> machineSignalList = new List<MachineSignalModel>() { msm0, msm1, msm2, msm3 };
        
         



        //复位选项列表
        public static List<ResetModel> resetList = new List<ResetModel>() { rm0, rm1 };
        //复位选项
        static ResetModel rm0 { get { return new ResetModel(ControlShowValue.NoHardReset, 0); } }
        /// <summary>
        /// resetList, declared above, reads these getters. That works because they are properties,
        /// whereas fields declared this late would still be null at that point.
        /// </summary>
        static ResetModel rm1 { get { return new ResetModel(ControlShowValue.HardReset, 1); } }


        /// <summary>
        /// 建立触发列表
        /// </summary>
        public static List<TriggerModel> triggerList = new List<TriggerModel>() { tm0, tm1, tm2 };
        //建立触发
        static TriggerModel tm0 { get { return new TriggerModel(ControlShowValue.SoftWareTrigger, 0); } }
        /// <summary>
        /// triggerList holds codes 0 to 2 in position order, and each read of tm0 to tm2 builds a
        /// new TriggerModel.
        /// </summary>
        static TriggerModel tm1 { get { return new TriggerModel(ControlShowValue.SoftWareTriggerAndReset, 1); } }
        static TriggerModel tm2 { get { return new TriggerModel(ControlShowValue.HardWareTrigger, 2); } }


        /// <summary>
        /// 算法选择列表
        /// </summary>
        public static List<ControlParameter> algorithmList = new List<ControlParameter>() { new ControlParameter("0", 0), new ControlParameter("1", 1), new ControlParameter("2", 2), new ControlParameter("3", 3), new ControlParameter("4", 4) };

        /// <summary>
        /// UID与PWD长度列表
        /// </summary>
        public static List<ControlParameter> uIDPwdLenList = new List<ControlParameter>() { new ControlParameter("4", 4), new ControlParameter("8", 8), new ControlParameter("12", 12) };

        /// <summary>
        /// 用户加密列表
        /// </summary>
        public static List<CustomerEncryption> customEncryptionList = new List<CustomerEncryption>() { new CustomerEncryption(ControlShowValue.CustomerEncryptionConstant, 0), new CustomerEncryption(ControlShowValue.CustomerEncryptionRandomnumber, 1) };

        /// <summary>
        /// 跳转方式选项
        /// </summary>
        public static List<ControlParameter> jumpModleList = new List<ControlParameter>() { new CustomerEncryption(ControlShowValue.JumpModle1, 0), new CustomerEncryption(ControlShowValue.JumpModle2, 1), new CustomerEncryption(ControlShowValue.JumpModle3, 2) };


        /// <summary>
        /// 脱机自动运行
        /// </summary>
        public static List<ControlParameter> autoRunList = new List<ControlParameter>() { new ControlParameter(ControlShowValue.AutoRunNo, 0), new ControlParameter(ControlShowValue.AutoRun_SwReset, 1), new ControlParameter(ControlShowValue.AutoRun_HwReset, 2), new ControlParameter(ControlShowValue.AutoRun_PowerUpReset, 3), new ControlParameter(ControlShowValue.AutoRun_PowerOff, 4) };


        //密码列表
        public static List<ControlParameter> passwordModel = new List<ControlParameter>() { new ControlParameter(ControlShowValue.PasswordModeNo, 0), new ControlParameter(ControlShowValue.PasswordModeDevPassWord, 1), new ControlParameter(ControlShowValue.PasswordModeCustom, 2) };//密模式选择列表

        /// <summary>
        /// 命令中断和跳转方式
        /// </summary>
        public static List<ControlParameter> BootCodeModelList = new List<ControlParameter>() { new ControlParameter(ControlShowValue.BootCodeModel0, 0), new ControlParameter(ControlShowValue.BootCodeModel1, 1), new ControlParameter(ControlShowValue.BootCodeModel2, 2) };


        /// <summary>
        /// Index 0 offers only SWD with code 0, and index 1 adds UART with code 1. Init does not
        /// reassign this list.
        /// </summary>
        public static List<List<ControlParameter>>BurnInterfactList=new List<List<ControlParameter>>{new List<ControlParameter>{new ControlParameter("SWD",0)},
            new List<ControlParameter>{ new ControlParameter("SWD",0), new ControlParameter("UART",1) }
        };




        /// <summary>
        /// Assigns a new List object to each field instead of clearing the old one. Code holding a
        /// reference to a previous list, such as a bound data source, keeps the old contents until
        /// it reads the field again. Entries from getters are new instances reading
        /// ControlShowValue as of this call. The rp, vm, endm and msm entries are the same
        /// instances created at type initialization, so their texts stay as first built.
        /// </summary>
        public static void Init()
        {
            //擦除列表
            eraseList=new List<List<EraseModel>>() { 
                new List<EraseModel>(){ em0, em1, em2 },
                new List<EraseModel>(){ em0, em1, em2, em3 }};
            


            // Each list here repeats its field initializer. An option added in only one of the two
            // places is offered only before Init runs or only after it.
            readProteceList = new List<List<ReadProtectModel>>() { 
                new List<ReadProtectModel>() { rp0, rp1 }, 
                new List<ReadProtectModel>() { rp0, rp1, rp2 } };


            checkTypeList = new List<List<CheckTypeModel>>(){
                new List<CheckTypeModel>() { ct0, ct1 }, 
                new List<CheckTypeModel>() { ct0, ct1, ct2, ct3 }, 
                new List<CheckTypeModel>() { ct0, ct1, ct2, ct3, ct4 } };


            swdSpeedList = new List<List<SwdSpeedModel>>(){ 
                new List<SwdSpeedModel> {spm0, spm1, spm2},
                new List<SwdSpeedModel> {spm0, spm1, spm2, spm3, spm4 },
                new List<SwdSpeedModel> {spm0, spm1, spm2, spm4}
            };
           


            // Same four variants as the voltageList field initializer, reusing the vm0 to vm3
            // instances.
            voltageList=new List<List<VoltageModel>>(){ 
                  new List<VoltageModel> {vm0, vm1, vm2, vm3 },
                  new List<VoltageModel> { vm0, vm2},
                  new List<VoltageModel> {vm0, vm1 ,vm2 },
                  new List<VoltageModel> {vm0, vm2, vm3 }
            };
            
            
            endianList=new List<EndianModel>(){ endm0, endm1 };
            
            //机端信号同步
            machineSignalList=new List<MachineSignalModel>(){ msm0, msm1, msm2, msm3 };
            
            resetList=new List<ResetModel>(){ rm0, rm1 };
            
            triggerList=new List<TriggerModel>(){ tm0, tm1, tm2 };
            
            // Texts and codes are the same digits, 0 to 4.
            algorithmList=new List<ControlParameter>(){ new ControlParameter("0", 0), new ControlParameter("1", 1), new ControlParameter("2", 2), new ControlParameter("3", 3), new ControlParameter("4", 4) };
           
            // Each code equals the length shown, 4, 8 or 12.
            uIDPwdLenList=new List<ControlParameter>(){ new ControlParameter("4", 4), new ControlParameter("8", 8), new ControlParameter("12", 12) };
           
            customEncryptionList=new List<CustomerEncryption>(){ new CustomerEncryption(ControlShowValue.CustomerEncryptionConstant, 0), new CustomerEncryption(ControlShowValue.CustomerEncryptionRandomnumber, 1) };
          
            // The entries are built as CustomerEncryption but stored in a list of
            // ControlParameter, the element type of the other flat option lists.
            jumpModleList=new List<ControlParameter>(){ new CustomerEncryption(ControlShowValue.JumpModle1, 0), new CustomerEncryption(ControlShowValue.JumpModle2, 1), new CustomerEncryption(ControlShowValue.JumpModle3, 2) };
            
            // Five options with codes 0 to 4 in position order; code 0 uses the AutoRunNo text.
            autoRunList=new List<ControlParameter>(){ new ControlParameter(ControlShowValue.AutoRunNo, 0), new ControlParameter(ControlShowValue.AutoRun_SwReset, 1), new ControlParameter(ControlShowValue.AutoRun_HwReset, 2), new ControlParameter(ControlShowValue.AutoRun_PowerUpReset, 3), new ControlParameter(ControlShowValue.AutoRun_PowerOff, 4) };
            
            // Codes 0 to 2 in position order, with code 0 using the PasswordModeNo text.
            passwordModel=new List<ControlParameter>(){ new ControlParameter(ControlShowValue.PasswordModeNo, 0), new ControlParameter(ControlShowValue.PasswordModeDevPassWord, 1), new ControlParameter(ControlShowValue.PasswordModeCustom, 2) };
            
            BootCodeModelList=new List<ControlParameter>(){ new ControlParameter(ControlShowValue.BootCodeModel0, 0), new ControlParameter(ControlShowValue.BootCodeModel1, 1), new ControlParameter(ControlShowValue.BootCodeModel2, 2) };
        }




    }
}
