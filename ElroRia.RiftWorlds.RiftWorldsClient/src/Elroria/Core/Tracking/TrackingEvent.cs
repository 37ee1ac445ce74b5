/*
 * Serializes tracking events to and from Thrift by reflection, so a subclass only declares
 * properties. Fields lists the public read-write properties in declaration order. WriteAsync
 * numbers them from 1 and writes each non-null one with the wire type GetThriftType picks.
 * ReadAsync matches incoming fields back by the same number and type. Writer and reader must agree
 * on property order, so inserting or reordering a property shifts the ids of every property after
 * it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using TrackingThrift.Helpers.Interfaces.Base;

namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Base of the tracking events: a Thrift struct whose fields are the event's public
    /// properties, numbered from 1 in declaration order. Unset strings are left out.
    /// </summary>
    public abstract class TrackingEvent : ITrackingEventId
    {
        /// <summary>
        /// Reflects again on each access, so each method takes it once into a local. Ordering by
        /// metadata token follows declaration order, which is what fixes the field ids.
        /// </summary>
        private PropertyInfo[] Fields
        {
            get
            {
                return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && p.CanWrite)
                    .OrderBy(p => p.MetadataToken)
                    .ToArray();
            }
        }

        public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
            await oprot.WriteStructBeginAsync(new TStruct(GetType().Name), cancellationToken);
            PropertyInfo[] fields = Fields;
            // A field's id is its position plus one, so a skipped null still uses up its id. In
            // ShopLoaded, a null SessionId leaves ShopId, StoreId and Event_mapping_version at ids
            // 2, 3 and 4.
            for (short i = 0; i < fields.Length; i++)
            {
                object value = fields[i].GetValue(this);
                // Value-type properties are never null, so only unset strings are left out; an int
                // of 0 is still written.
                if (value == null)
                {
                    continue;
                }
                Type type = fields[i].PropertyType;
                await oprot.WriteFieldBeginAsync(new TField(fields[i].Name, GetThriftType(type), (short)(i + 1)), cancellationToken);
                // Ints and enums fall through to the last branch and go out as I32 through
                // Convert.ToInt32; a float is widened to a Thrift double.
                if (type == typeof(string)) await oprot.WriteStringAsync((string)value, cancellationToken);
                else if (type == typeof(long)) await oprot.WriteI64Async((long)value, cancellationToken);
                else if (type == typeof(float)) await oprot.WriteDoubleAsync((float)value, cancellationToken);
                else await oprot.WriteI32Async(Convert.ToInt32(value), cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
            }
            // The stop field ends the struct; ReadAsync loops until it sees one.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
        }

        public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
        {
            PropertyInfo[] fields = Fields;
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
                TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                if (field.Type == TType.Stop)
                {
                    break;
                }
                int index = field.ID - 1;
                // An id outside 1..Fields.Length, or a wire type that differs from the property's,
                // is skipped rather than misread into the wrong property.
                if (index < 0 || index >= fields.Length || GetThriftType(fields[index].PropertyType) != field.Type)
                {
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                }
                else
                {
                    Type type = fields[index].PropertyType;
                    object value;
                    // An enum comes back from its I32 through Enum.ToObject, so a number that
                    // names no member is still stored.
                    if (type == typeof(string)) value = await iprot.ReadStringAsync(cancellationToken);
                    else if (type == typeof(long)) value = await iprot.ReadI64Async(cancellationToken);
                    else if (type == typeof(float)) value = (float)await iprot.ReadDoubleAsync(cancellationToken);
                    else if (type.IsEnum) value = Enum.ToObject(type, await iprot.ReadI32Async(cancellationToken));
                    else value = await iprot.ReadI32Async(cancellationToken);
                    fields[index].SetValue(this, value);
                }
                await iprot.ReadFieldEndAsync(cancellationToken);
            }
            await iprot.ReadStructEndAsync(cancellationToken);
        }

        /// <summary>
        /// Any type other than string, long and float maps to I32, which covers the int and enum
        /// properties.
        /// </summary>
        private static TType GetThriftType(Type type)
        {
            if (type == typeof(string)) return TType.String;
            if (type == typeof(long)) return TType.I64;
            if (type == typeof(float)) return TType.Double;
            return TType.I32;
        }
    }
}
