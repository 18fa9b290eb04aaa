/*
 * Decodes a method's IL byte array into a list of instructions, each carrying its offset, its
 * opcode and a decoded operand. A static table built once from the public static OpCode fields of
 * OpCodes maps each opcode value to its OpCode. The constructor reads a one-byte or two-byte
 * opcode, then reads the operand whose size and meaning its OperandType gives. Metadata tokens are
 * resolved in the method's module. The result is left in the public instructions list, which stays
 * empty when the method has no body.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// One decoded IL instruction. Operand holds the resolved member (MethodInfo, ConstructorInfo,
    /// FieldInfo, Type), the string of ldstr, the constant of ldc.*, the absolute target offset of
    /// a branch (int), the target offsets of a switch (int[]) or the index of ldarg/ldloc/starg/stloc.
    /// </summary>
    public class ILInstruction
    {
        public OpCode Code { get; internal set; }
        public object Operand { get; internal set; }
        public int Offset { get; internal set; }

        public override string ToString()
        {
            // The offset is written as four hex digits, so ldstr "x" at offset 26 prints as "001A:
            // ldstr x".
            return Offset.ToString("X4") + ": " + Code.Name + (Operand == null ? "" : " " + Operand);
        }
    }

    /// <summary>
    /// Decodes the IL body of a method into a list of instructions, resolving tokens in the
    /// method's module with the generic arguments of its type and of itself.
    /// </summary>
    public class MethodBodyReader
    {
        public List<ILInstruction> instructions = new List<ILInstruction>();

        /// <summary>
        /// Keyed by OpCode.Value, a short; two-byte opcodes carry a 0xFE high byte, so their key is
        /// a negative short.
        /// </summary>
        private static readonly Dictionary<short, OpCode> _codes = new Dictionary<short, OpCode>();

        static MethodBodyReader()
        {
            foreach (FieldInfo fi in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (fi.FieldType == typeof(OpCode))
                {
                    OpCode code = (OpCode)fi.GetValue(null);
                    // The indexer is used rather than Add, so a repeated value would overwrite an
                    // entry instead of throwing.
                    _codes[code.Value] = code;
                }
            }
        }

        public MethodBodyReader(MethodBase method)
        {
            MethodBody body = method.GetMethodBody();
            // GetMethodBody returns null for abstract, extern or runtime-implemented methods;
            // those leave instructions empty.
            if (body == null)
                return;
            byte[] il = body.GetILAsByteArray();
            if (il == null)
                return;

            Module module = method.Module;
            // The generic arguments of the type and method let ResolveMember resolve tokens that
            // refer to generic parameters.
            Type[] typeArgs = method.DeclaringType != null && method.DeclaringType.IsGenericType ? method.DeclaringType.GetGenericArguments() : null;
            Type[] methodArgs = method.IsGenericMethod ? method.GetGenericArguments() : null;

            int pos = 0;
            while (pos < il.Length)
            {
                ILInstruction instruction = new ILInstruction();
                instruction.Offset = pos;
                // 0xFE prefixes a two-byte opcode; bytes FE 01 become (short)0xFE01, the same
                // value OpCodes.Ceq holds.
                short value = il[pos++];
                if (value == 0xFE)
                    value = (short)(0xFE00 | il[pos++]);
                OpCode code;
                // An unknown opcode throws, since without its operand size every following
                // instruction would be decoded from the wrong position.
                if (!_codes.TryGetValue(value, out code))
                    throw new NotSupportedException("Opcode IL inconnu 0x" + value.ToString("X") + " dans " + method.Name);
                instruction.Code = code;

                switch (code.OperandType)
                {
                    case OperandType.InlineNone:
                        break;
                    case OperandType.ShortInlineBrTarget:
                        {
                            // Branch deltas are relative to the end of the instruction, which is
                            // pos after the operand; br.s at 0x10 with delta 5 gives pos 0x12 and
                            // target 0x17.
                            sbyte delta = (sbyte)il[pos++];
                            instruction.Operand = pos + delta;
                        }
                        break;
                    case OperandType.InlineBrTarget:
                        {
                            int delta = BitConverter.ToInt32(il, pos);
                            pos += 4;
                            instruction.Operand = pos + delta;
                        }
                        break;
                    case OperandType.ShortInlineI:
                        // Only ldc.i4.s takes a signed byte; other ShortInlineI opcodes keep the
                        // unsigned byte.
                        if (code == OpCodes.Ldc_I4_S)
                            instruction.Operand = (sbyte)il[pos];
                        else
                            instruction.Operand = il[pos];
                        pos++;
                        break;
                    case OperandType.ShortInlineVar:
                        instruction.Operand = il[pos++];
                        break;
                    case OperandType.InlineVar:
                        instruction.Operand = BitConverter.ToUInt16(il, pos);
                        pos += 2;
                        break;
                    case OperandType.InlineI:
                        instruction.Operand = BitConverter.ToInt32(il, pos);
                        pos += 4;
                        break;
                    case OperandType.InlineI8:
                        instruction.Operand = BitConverter.ToInt64(il, pos);
                        pos += 8;
                        break;
                    case OperandType.ShortInlineR:
                        instruction.Operand = BitConverter.ToSingle(il, pos);
                        pos += 4;
                        break;
                    case OperandType.InlineR:
                        instruction.Operand = BitConverter.ToDouble(il, pos);
                        pos += 8;
                        break;
                    case OperandType.InlineSwitch:
                        {
                            int count = BitConverter.ToInt32(il, pos);
                            pos += 4;
                            // Each switch offset is relative to the end of the whole jump table;
                            // with count 2 read at 0x20, pos is 0x24 and origin 0x2C, so an offset
                            // of 3 targets 0x2F.
                            int origin = pos + 4 * count;
                            int[] targets = new int[count];
                            for (int i = 0; i < count; i++)
                                targets[i] = origin + BitConverter.ToInt32(il, pos + 4 * i);
                            // This skips past the jump table so the next opcode is read after it.
                            pos = origin;
                            instruction.Operand = targets;
                        }
                        break;
                    case OperandType.InlineString:
                        instruction.Operand = module.ResolveString(BitConverter.ToInt32(il, pos));
                        pos += 4;
                        break;
                    case OperandType.InlineSig:
                        instruction.Operand = module.ResolveSignature(BitConverter.ToInt32(il, pos));
                        pos += 4;
                        break;
                    default:
                        {
                            // InlineMethod, InlineField, InlineType, InlineTok: a metadata token.
                            int token = BitConverter.ToInt32(il, pos);
                            pos += 4;
                            // If ResolveMember throws ArgumentException, the raw token is kept as
                            // an int so decoding can continue; callers then see an int instead of
                            // a MemberInfo.
                            try
                            {
                                instruction.Operand = module.ResolveMember(token, typeArgs, methodArgs);
                            }
                            catch (ArgumentException)
                            {
                                instruction.Operand = token;
                            }
                        }
                        break;
                }
                // Instructions are appended in increasing offset order, matching their order in
                // the IL.
                instructions.Add(instruction);
            }
        }
    }
}
