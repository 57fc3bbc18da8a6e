/*
 * Pairs a display name with a one-byte value and keeps both in mutable properties. ToString
 * returns the name alone, so anything that formats an instance through ToString shows that text
 * rather than the type name or the byte. Each derived class adds only a constructor that passes
 * both arguments to the base, so the types differ from one another by type alone.
 */
namespace MIROZA.SubForm.ControlAbout {
    class ControlParameter {
        public string Name { get => name; set => name = value; }
        public byte Value { get => this.value; set => this.value = value; }

        /// <summary>
        /// Defaults let the parameterless constructor yield a usable object: Name reads as an empty
        /// string and Value as zero until set.
        /// </summary>
        private string name = "";
        private byte value = 0;

        public ControlParameter() {
        }

        public ControlParameter(string name, byte value) {
            this.name = name;
            this.value = value;
        }
        /// <summary>
        /// A null assigned to Name is returned here as null.
        /// </summary>
        public override string ToString() {
            return this.Name;
        }
    }

    /// <summary>
    /// Adds no members; the same holds for every class below.
    /// </summary>
    class EraseModel : ControlParameter {
        public EraseModel(string name, byte value) : base(name, value) {
        }
    }

    class ReadProtectModel : ControlParameter {
        public ReadProtectModel(string name, byte value) : base(name, value) {
        }
    }


    class CheckTypeModel : ControlParameter {
        public CheckTypeModel(string name, byte value) : base(name, value) {
        }
    }

    class SwdSpeedModel : ControlParameter {
        public SwdSpeedModel(string name, byte value) : base(name, value) {
        }
    }

    class VoltageModel : ControlParameter { 
        public VoltageModel(string name, byte value) : base(name, value) {
        }
    }

    class EndianModel : ControlParameter {
        public EndianModel(string name, byte value) : base(name, value) {
        }
    }

    class MachineSignalModel : ControlParameter {
        public MachineSignalModel(string name, byte value) : base(name, value) {
        }
    }


    class ResetModel : ControlParameter {
        public ResetModel(string name, byte value) : base(name, value) {
        }
    }

    class TriggerModel : ControlParameter { 
        public TriggerModel(string name, byte value) : base(name, value) {
        }
    }

    class CustomerEncryption : ControlParameter { 
        public CustomerEncryption(string name, byte value) : base(name, value) {
        }
    }
}
