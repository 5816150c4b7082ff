/*
 * Compiles a tree of WLExpressions into a flat list of named commands, then evaluates that list
 * using an accumulator, a one-slot register and two lists used as stacks. Link walks the tree
 * recursively and wraps each nesting level in PUSH, then the level's commands, then HOLD, POP and
 * a command for the level's own operator. This saves the outer accumulator, moves the inner result
 * into the register and combines it with the restored outer value. Run executes the commands in
 * order and returns the final accumulator, so Link must fill Commands first. The operator math is
 * done by WLExpressionCommand; values of variables, functions and indexers come from the virtual
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QUARANIA.Base
{
    /// <summary>
    /// Pairs a literal taken from an expression with its request type; Link reads Value to become
    /// the operand carried by an operator command.
    /// </summary>
    public class WLExpressionValues
    {
        private object _Value;
        private WLExpressionRequestType _RequestType;
        public object Value { get { return _Value; } set { _Value = value; } }
        public WLExpressionRequestType RequestType { get { return _RequestType; } set { _RequestType = value; } }

        /// <summary>
        /// Numeric literals are converted with the invariant culture, so "2.5" parses the same
        /// under any locale; text that is not a number throws a FormatException here, during Link.
        /// </summary>
        public WLExpressionValues(object value, WLExpressionRequestType requesttype)
        {
            if (requesttype == WLExpressionRequestType.NumericValue)
                value = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            Value = value;
            RequestType = requesttype;
        }
    }

    /// <summary>
    /// Link builds the program and Run interprets it; the virtual hooks let subclasses supply
    /// variable, function and indexer values.
    /// </summary>
    public class WLExpressionInterpreter
    {
        /// <summary>
        /// Link only appends to this list and never clears it, so linking twice runs the expression
        /// twice in sequence.
        /// </summary>
        private List<WLExpressionCommandInfo> _Commands;
        /// <summary>
        /// Holds the accumulators saved at each nesting level; PUSH and POP are always emitted in
        /// pairs per level, which keeps this balanced.
        /// </summary>
        private List<object> _Stack;
        /// <summary>
        /// Collects function and indexer arguments via ADDPARAM, in argument order, until a hook
        /// reads and clears them.
        /// </summary>
        private List<object> _ParamStack;
        private Dictionary<string, object> _Registers;
        private WLExpressions _Expressions;
        private ILinkedObject _LinkedObject;

        public List<WLExpressionCommandInfo> Commands { get { return _Commands; } set { _Commands = value; } }
        private List<object> Stack { get { return _Stack; } set { _Stack = value; } }
        private List<object> ParamStack { get { return _ParamStack; } set { _ParamStack = value; } }
        private WLExpressions Expressions { get { return _Expressions; } set { _Expressions = value; } }
        public ILinkedObject LinkedObject { get { return _LinkedObject; } set { _LinkedObject = value; } }

        private void Push(Object value)
        {
            Stack.Add(value);
        }

        /// <summary>
        /// Takes the last element; on an empty stack the index is -1 and List throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private Object Pop()
        {
            Object value = Stack[Stack.Count - 1];
            Stack.RemoveAt(Stack.Count - 1);
            return value;
        }

        private void AddParam(Object value)
        {
            ParamStack.Add(value);
        }

        private void ClearParam()
        {
            ParamStack.Clear();
        }

        public WLExpressionInterpreter(WLExpressions expressions, ILinkedObject linkedObject)
        {
            Commands = new List<WLExpressionCommandInfo>();
            Stack = new List<object>();
            ParamStack = new List<object>();
            Registers = new Dictionary<string, object>();

            // Only preallocates space; deeper nesting still works because the list grows.
            Stack.Capacity = 128;
            LinkedObject = linkedObject;
            Expressions = expressions;
        }

        private void AddCommand(string command, object value)
        {
            Commands.Add(new WLExpressionCommandInfo(command, value));
        }


        /// <summary>
        /// A null LinkedObject throws here. A variable whose value is null leaves reg null, so the
        /// next operator falls back to its carried value, which Link sets to null for variables.
        /// </summary>
        protected virtual object GetValue(string VariableName)
        {
            return LinkedObject.GetValue(VariableName);
        }

        /// <summary>
        /// The base hook reads the first argument as a boxed double (an InvalidCastException for
        /// any other type, ArgumentOutOfRangeException with no arguments) and returns it times 4.
        /// Clearing the parameters afterwards keeps one call's arguments from reaching the next.
        /// </summary>
        protected virtual object CallFunction(string functionname)
        {
            object Value = (((double)ParamStack[0]) * 4);
            ClearParam();
            return Value;
        }

        /// <summary>
        /// Works the same way as CallFunction: the first argument times 4, then the parameter list
        /// is cleared.
        /// </summary>
        protected virtual object CallIndexer(string indexername)
        {
            object Value = (((double)ParamStack[0]) * 4);
            ClearParam();
            return Value;
        }

        private Dictionary<string, object> Registers { get { return _Registers; } set { _Registers = value; } }

        /// <summary>
        /// acc is the running value and reg holds a pending right operand: a variable value or a
        /// nested result. Each binary command combines acc with reg when it is set, otherwise with
        /// the literal the command carries, then clears reg so the operand is used only once.
        /// </summary>
        public object Run()
        {
            object acc = null, reg = null;
            foreach (WLExpressionCommandInfo cmd in Commands)
            {
                switch (cmd.Command)
                {
                    case "HOLDINDEX":
                        // reg is left untouched here, unlike CALL, so a value held before the
                        // indexer survives it.
                        acc = CallIndexer((string)cmd.Value);
                        break;
                    case "CALL":
                        acc = CallFunction((string)cmd.Value);
                        // Clearing reg stops a value held before the call from becoming the next
                        // operator's operand.
                        reg = null;
                        break;
                    case "ADDPARAM":
                        // A pending reg (for example a variable argument) wins over acc; otherwise
                        // the value just computed into acc becomes the argument.
                        AddParam((reg == null) ? acc : reg);
                        reg = null;
                        break;
                    case "HOLDVAR":
                        reg = GetValue((string)cmd.Value);
                        break;
                    case "HOLD":
                        // Moves the finished level's result into reg, so that after POP restores
                        // the outer accumulator the result serves as the right operand.
                        reg = acc;
                        break;
                    case "AND":
                        acc = WLExpressionCommand.AND(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "OR":
                        acc = WLExpressionCommand.OR(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "NOT":
                        acc = WLExpressionCommand.NOT(((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "EQUAL":
                        acc = WLExpressionCommand.EQUAL(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "LIKE":
                        acc = WLExpressionCommand.LIKE(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "CONTAINS":
                        acc = WLExpressionCommand.CONTAINS(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "GREATER":
                        acc = WLExpressionCommand.GREATERTHAN(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "LESS":
                        acc = WLExpressionCommand.LESSTHAN(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "PUSH":
                        // Saves acc, even when it is null at the very start, so POP can restore it
                        // after a nested level.
                        Push(acc);
                        break;
                    case "POP":
                        acc = Pop();
                        break;
                    case "START":
                        // A literal replaces acc outright; with no literal, acc takes reg, which
                        // is the variable value or the nested result.
                        if (cmd.Value == null)
                            acc = reg;
                        else
                            acc = cmd.Value;
                        reg = null;
                        break;
                    case "INC":
                        acc = WLExpressionCommand.INC(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "DEC":
                        acc = WLExpressionCommand.DEC(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "MUL":
                        acc = WLExpressionCommand.MUL(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "DIV":
                        acc = WLExpressionCommand.DIV(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "MOD":
                        acc = WLExpressionCommand.MODULO(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                    case "XOR":
                        acc = WLExpressionCommand.XOR(acc, ((reg == null) ? cmd.Value : reg));
                        reg = null;
                        break;
                }
            }
            return acc;
        }

        /// <summary>
        /// Emits commands for one level; backgroundoperator is the operator of the parent item and
        /// joins this level's result to the accumulator outside it. Example for items [3 with ""
        /// and 4 with "+"] at top level: PUSH, START 3.0, INC 4.0, HOLD, POP, START null. Run then
        /// sets acc to 3, applies INC with 4, copies the result to reg, restores null and finally
        /// takes reg.
        /// </summary>
        public void Link(WLExpressions expressions = null, String backgroundoperator = "")
        {
            int i = 0;
            List<WLExpressionValues> vals = new List<WLExpressionValues>();

            // Omitting the argument links the tree given to the constructor.
            expressions = (expressions == null) ? Expressions : expressions;

            // Saves the accumulator of the enclosing level before this level overwrites it.
            AddCommand("PUSH","");

            while (i < expressions.Count)
            {
                if (!WLTools.IsNull(expressions[i].Expressions))
                {
                    // The item's own operator becomes the background operator of its children, so
                    // the child list is combined into the accumulator when its block ends.
                    Link(expressions[i].Expressions, expressions[i].Operator);
                    // The request-specific command is emitted after the whole nested block,
                    // including its combining command, so it sees that block's state in acc and
                    // reg.
                    if (expressions[i].RequestType == WLExpressionRequestType.FunctionCall)
                    {
                        AddCommand("CALL", expressions[i].CommandText);
                    }
                    if (expressions[i].RequestType == WLExpressionRequestType.FunctionParameter)
                    {
                        AddCommand("ADDPARAM", null);
                    }
                    if (expressions[i].RequestType == WLExpressionRequestType.IndexedVariable)
                    {
                        AddCommand("HOLDINDEX", expressions[i].CommandText);
                    }
                    i++;
                    continue;
                }
                else
                {
                    // Only the current leaf's value is kept, so the list is rebuilt for each item.
                    vals.Clear();
                    vals.Add(new WLExpressionValues(expressions[i].CommandText, 
                                                                expressions[i].RequestType));

                    // A variable is fetched into reg at run time; nulling the literal makes the
                    // operator command take reg instead.
                    if (expressions[i].RequestType == WLExpressionRequestType.Variable)
                    {
                        AddCommand("HOLDVAR", expressions[i].CommandText);
                        vals[0].Value = null;
                    }
                    
                    if (vals.Count > 0)
                    {
                        // Comparison, text and arithmetic operators and the start operator carry the
                        // literal, which is null for a variable, so their right-hand operand then
                        // comes from reg. The logical operators take theirs from reg.
                        switch (expressions[i].Operator)
                        {
                            case "CONTAINS":
                                AddCommand("CONTAINS", vals[0].Value);
                                break;
                            case "LIKE":
                                AddCommand("LIKE", vals[0].Value);
                                break;
                            case "NOT":
                                AddCommand("NOT", null);
                                break;
                            case "AND":
                                AddCommand("AND", null);
                                break;
                            case "OR":
                                AddCommand("OR", null);
                                break;
                            case ">":
                                AddCommand("GREATER", vals[0].Value);
                                break;
                            case "<":
                                AddCommand("LESS", vals[0].Value);
                                break;
                            case "=":
                                AddCommand("EQUAL", vals[0].Value);
                                break;
                            case null:
                            case "":
                                // A leaf with no operator starts the level: its literal, or the
                                // variable held in reg, becomes acc.
                                AddCommand("START", vals[0].Value);
                                vals.Clear();
                                break;
                            case "+":
                                AddCommand("INC", vals[0].Value);
                                vals.Clear();
                                break;
                            case "-":
                                // Only "+" among the arithmetic operators accepts string literals;
                                // the others reject them while linking, before anything runs.
                                if (expressions[i].RequestType == WLExpressionRequestType.StringValue)
                                    throw new Exception(String.Format("WLExpressionInterpreter::Link=>Invalid operator {0} for 'String' Type ", expressions[i].Operator));
                                AddCommand("DEC", vals[0].Value);
                                vals.Clear();
                                break;
                            case "*":
                                if (expressions[i].RequestType == WLExpressionRequestType.StringValue)
                                    throw new Exception(String.Format("WLExpressionInterpreter::Link=>Invalid operator {0} for 'String' Type ", expressions[i].Operator));
                                AddCommand("MUL", vals[0].Value);
                                vals.Clear();
                                break;
                            case "/":
                                if (expressions[i].RequestType == WLExpressionRequestType.StringValue)
                                    throw new Exception(String.Format("WLExpressionInterpreter::Link=>Invalid operator {0} for 'String' Type ", expressions[i].Operator));
                                AddCommand("DIV", vals[0].Value);
                                vals.Clear();
                                break;
                            case "%":
                                if (expressions[i].RequestType == WLExpressionRequestType.StringValue)
                                    throw new Exception(String.Format("WLExpressionInterpreter::Link=>Invalid operator {0} for 'String' Type ", expressions[i].Operator));
                                AddCommand("MOD", vals[0].Value);
                                vals.Clear();
                                break; 
                            case "^":
                                if (expressions[i].RequestType == WLExpressionRequestType.StringValue)
                                    throw new Exception(String.Format("WLExpressionInterpreter::Link=>Invalid operator {0} for 'String' Type ", expressions[i].Operator));
                                AddCommand("XOR", vals[0].Value);
                                vals.Clear();
                                break;
                        }
                    }
                    
                    i++;
                }
            }

            // HOLD must come before POP, or restoring the outer accumulator would lose this
            // level's result.
            AddCommand("HOLD","");
            AddCommand("POP","");

            // Every command here carries null, so each uses reg, the level's result, as its right
            // operand. An operator not listed emits nothing, which leaves acc at the outer value
            // and the result pending in reg.
            switch (backgroundoperator)
            {
                case "CONTAINS":
                    AddCommand("CONTAINS", null);
                    break;
                case "LIKE":
                    AddCommand("LIKE", null);
                    break;
                case "NOT":
                    AddCommand("NOT", null);
                    break;
                case "AND":
                    AddCommand("AND", null);
                    break;
                case "OR":
                    AddCommand("OR", null);
                    break;
                case ">":
                    AddCommand("GREATER", null);
                    break;
                case "<":
                    AddCommand("LESS", null);
                    break;
                case "=":
                    AddCommand("EQUAL", null);
                    break;
                case null:
                case "":
                    // With no operator the nested result simply replaces the outer accumulator, as
                    // in a parenthesised group that opens an expression.
                    AddCommand("START", null);
                    break;
                case "+":
                    AddCommand("INC", null);
                    vals.Clear();
                    break;
                case "-":
                    AddCommand("DEC", null);
                    vals.Clear();
                    break;
                case "*":
                    AddCommand("MUL", null);
                    vals.Clear();
                    break;
                case "/":
                    AddCommand("DIV", null);
                    vals.Clear();
                    break;
                case "%":
                    AddCommand("MOD", null);
                    vals.Clear();
                    break;
                case "^":
                    AddCommand("XOR", null);
                    vals.Clear();
                    break;
               
            }
        }

    }
}
