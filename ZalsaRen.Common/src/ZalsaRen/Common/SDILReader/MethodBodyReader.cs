/*
 * Turns a method's IL bytes into a list of instructions. Globals fills two lookup tables once from
 * the fields of OpCodes, and MethodBodyReader walks the bytes, reads each operand as its
 * OperandType says and resolves metadata tokens through the method's module. Callers read the
 * public instructions list after the constructor returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace ZalsaRen.Common.SDILReader
{
	/// <summary>
	/// Opcode tables indexed by their byte value: single-byte opcodes, and the second byte of the
	/// two-byte opcodes that start with 0xFE.
	/// </summary>
	public static class Globals
	{
		public static readonly OpCode[] singleByteOpCodes = new OpCode[0x100];
		public static readonly OpCode[] multiByteOpCodes = new OpCode[0x100];

		static Globals()
		{
			foreach (FieldInfo field in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (!(field.GetValue(null) is OpCode code))
					continue;
				// OpCode.Value is a short, so every two-byte opcode is negative, and the unchecked
				// cast turns it back into 0xFExx; for example, 0xFE01 lands in
				// multiByteOpCodes[0x01].
				ushort value = unchecked((ushort)code.Value);
				if (value < 0x100)
					singleByteOpCodes[value] = code;
				else if ((value & 0xFF00) == 0xFE00)
					multiByteOpCodes[value & 0xFF] = code;
			}
		}
	}

	/// <summary>
	/// One decoded instruction: its opcode, its offset in the body and its resolved operand.
	/// </summary>
	public class ILInstruction
	{
		public OpCode Code { get; set; }
		public int Offset { get; set; }
		public object Operand { get; set; }

		public override string ToString()
		{
			return Offset.ToString("X4") + ": " + Code.Name + (Operand != null ? " " + Operand : string.Empty);
		}
	}

	/// <summary>
	/// Decodes the IL of a method body into instructions, resolving method, field, type and string
	/// tokens through the method's module. A token that can't be resolved leaves the operand as the
	/// raw token.
	/// </summary>
	public class MethodBodyReader
	{
		public List<ILInstruction> instructions = new List<ILInstruction>();
		private readonly byte[] il;
		private readonly MethodInfo mi;

		public MethodBodyReader(MethodInfo mi)
		{
			this.mi = mi;
			MethodBody body = mi.GetMethodBody();
			// GetMethodBody returns null for a method without a body, such as an abstract or
			// extern one; il then stays null and instructions stays empty.
			if (body != null)
			{
				il = body.GetILAsByteArray();
				ConstructInstructions(mi.Module);
			}
		}

		private void ConstructInstructions(Module module)
		{
			int position = 0;
			while (position < il.Length)
			{
				var instruction = new ILInstruction { Offset = position };
				ushort value = il[position++];
				// From here position points just past the opcode byte or bytes, and each case
				// below reads its operand there and moves position past it.
				OpCode code = value != 0xFE ? Globals.singleByteOpCodes[value] : Globals.multiByteOpCodes[il[position++]];
				instruction.Code = code;
				switch (code.OperandType)
				{
					case OperandType.InlineNone:
						break;
					case OperandType.ShortInlineBrTarget:
						// A branch counts from the start of the next instruction, which is
						// position + 1. For example, br.s at 0x10 with an operand byte of 0x05 at
						// 0x11 targets 0x05 + 0x11 + 1 = 0x17, and a negative sbyte jumps back.
						instruction.Operand = (sbyte)il[position] + position + 1;
						position += 1;
						break;
					case OperandType.ShortInlineI:
					case OperandType.ShortInlineVar:
						instruction.Operand = il[position];
						position += 1;
						break;
					case OperandType.InlineVar:
						instruction.Operand = BitConverter.ToUInt16(il, position);
						position += 2;
						break;
					case OperandType.InlineBrTarget:
						// The same rule with a four-byte offset: the target is relative to
						// position + 4.
						instruction.Operand = BitConverter.ToInt32(il, position) + position + 4;
						position += 4;
						break;
					case OperandType.InlineI:
					case OperandType.InlineSig:
						instruction.Operand = BitConverter.ToInt32(il, position);
						position += 4;
						break;
					case OperandType.ShortInlineR:
						instruction.Operand = BitConverter.ToSingle(il, position);
						position += 4;
						break;
					case OperandType.InlineI8:
						instruction.Operand = BitConverter.ToInt64(il, position);
						position += 8;
						break;
					case OperandType.InlineR:
						instruction.Operand = BitConverter.ToDouble(il, position);
						position += 8;
						break;
					case OperandType.InlineSwitch:
						int count = BitConverter.ToInt32(il, position);
						position += 4;
						var targets = new int[count];
						for (int i = 0; i < count; i++)
							targets[i] = BitConverter.ToInt32(il, position + i * 4);
						// Switch offsets count from the end of the whole switch, so they are
						// rebased only after position has moved past every target. For example,
						// with 2 targets starting at 0x20 the next instruction starts at 0x28, so
						// an offset of 4 points to 0x2C.
						position += 4 * count;
						for (int i = 0; i < count; i++)
							targets[i] += position;
						instruction.Operand = targets;
						break;
					default:
						// Metadata tokens: methods, fields, types, strings and the generic InlineTok.
						int token = BitConverter.ToInt32(il, position);
						position += 4;
						instruction.Operand = Resolve(module, code.OperandType, token);
						break;
				}
				instructions.Add(instruction);
			}
		}

		private object Resolve(Module module, OperandType type, int token)
		{
			// Passing the generic arguments of the method and its type lets tokens that use their
			// type parameters resolve.
			Type[] typeArgs = mi.DeclaringType != null && mi.DeclaringType.IsGenericType ? mi.DeclaringType.GetGenericArguments() : null;
			Type[] methodArgs = mi.IsGenericMethod ? mi.GetGenericArguments() : null;
			try
			{
				switch (type)
				{
					case OperandType.InlineMethod: return module.ResolveMethod(token, typeArgs, methodArgs);
					case OperandType.InlineField: return module.ResolveField(token, typeArgs, methodArgs);
					case OperandType.InlineType: return module.ResolveType(token, typeArgs, methodArgs);
					case OperandType.InlineString: return module.ResolveString(token);
					default: return module.ResolveMember(token, typeArgs, methodArgs);
				}
			}
			catch
			{
				// Callers must expect an int wherever a member or string was expected.
				return token;
			}
		}
	}
}
