/*
 * Saves, loads and resets a tree of settings objects to and from XML, finding their parts by
 * reflection. Public readable properties whose type derives from SizeSettngsContainer are child
 * containers, and public read/write Nullable<T> properties are the stored values. InitInternal
 * must run first on the root: it creates missing children and hands one TypeConverter cache to the
 * whole tree. Save and load then recurse through the same child properties, each child mapping to
 * an XML element named by its NodeName or, failing that, its property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace CalvaVik.SetupSystem.SS00070
{
    public abstract class SizeSettngsContainer
    {
        internal SizeSettngsContainer() : this(null) { }
        /// <summary>
        /// A null nodeName makes the parent use this container's property name as the element name.
        /// </summary>
        internal SizeSettngsContainer(string nodeName)
        {
            this.NodeName = nodeName;
        }

        internal string NodeName { get; private set; }

        /// <summary>
        /// Passing null starts a new cache; children always receive the parent's cache, so the tree
        /// shares one dictionary.
        /// </summary>
        internal virtual void InitInternal(Dictionary<Type, TypeConverter> cacheContainer)
        {
            this.ConverterCache =
                cacheContainer ?? new Dictionary<Type, TypeConverter>();

            var subContainerArray = SizeSettngsContainer.EnumerateSubContainer(this);
            foreach (var pi in subContainerArray)
            {
                var isnt = pi.GetValue(this, null) as SizeSettngsContainer;
                if (isnt == null)
                {
                    // A child left null is built through its public parameterless constructor and
                    // stored back through the property.
                    isnt = Activator.CreateInstance(pi.PropertyType) as SizeSettngsContainer;
                    pi.SetValue(this, isnt, null);
                }
                isnt.InitInternal(this.ConverterCache);
            }
        }

        /// <summary>
        /// Every Nullable value goes back to null, so an unset value is not written by
        /// SaveInternal.
        /// </summary>
        internal virtual void ResetInternal()
        {
            var vMemberArray = SizeSettngsContainer.EnumerateValueMember(this);
            foreach (var pi in vMemberArray)
                pi.SetValue(this, null, null);

            var subContainerArray = SizeSettngsContainer.EnumerateSubContainerInfo(this);
            foreach (var ci in subContainerArray)
                ci.Instance.ResetInternal();
        }

        internal virtual void SaveInternal(XElement targetNode)
        {
            var vMemberArray = SizeSettngsContainer.EnumerateValueMember(this);

            // Properties with no converter are dropped rather than failing the save.
            var query = from m in vMemberArray
                        let tc = this.GetTypeConverter(m.PropertyType)
                        where tc != null
                        select new
                        {
                            vMember = m,
                            typeConverter = tc,
                        };

            foreach (var one in query)
            {
                var vMember = one.vMember;
                var tc = one.typeConverter;
                var val = vMember.GetValue(this, null);
                // A null value converts to an empty string and is then skipped, so only set values
                // appear, e.g. Width = 120 gives <Width>120</Width>.
                var text = tc.ConvertToInvariantString(val);
                if (string.IsNullOrEmpty(text) == false)
                    targetNode.Add(
                        new XElement(vMember.Name, text));
            }
            this.SaveSubContainer(targetNode);
        }

        /// <summary>
        /// Missing elements, empty elements and failed conversions leave the current value
        /// untouched, so a partial or damaged file loads what it can.
        /// </summary>
        internal virtual void LoadInternal(XElement targetNode)
        {

            var vMemberArray = SizeSettngsContainer.EnumerateValueMember(this);
            foreach (var vMember in vMemberArray)
            {
                var node = targetNode.Element(vMember.Name);
                if (node == null || string.IsNullOrEmpty(node.Value)) continue;
                var tc = this.GetTypeConverter(vMember.PropertyType);
                if (tc == null) continue;

                try
                {
                    var value = tc.ConvertFromInvariantString(node.Value);
                    vMember.SetValue(this, value, null);
                }
                catch { }
            }
            this.LoadSubContainer(targetNode);
        }

        protected Dictionary<Type, TypeConverter> ConverterCache { get; private set; }
        /// <summary>
        /// Relies on ConverterCache set by InitInternal; calling it before initialisation fails on
        /// the null dictionary.
        /// </summary>
        protected TypeConverter GetTypeConverter(Type type)
        {
            TypeConverter tc = null;
            if (this.ConverterCache.TryGetValue(type, out tc) == false)
            {
                try { tc = TypeDescriptor.GetConverter(type); }
                catch { }

                // A null result is cached too, so a type without a converter is looked up only
                // once.
                this.ConverterCache[type] = tc;
            }
            return tc;
        }

        protected void SaveSubContainer(XElement targetNode)
        {
            var subContainerArray = SizeSettngsContainer.EnumerateSubContainerInfo(this);
            foreach (var ci in subContainerArray)
            {
                var nodeName = ci.Instance.NodeName ?? ci.Name;
                var ele = new XElement(nodeName);
                ci.Instance.SaveInternal(ele);
                // A child with no saved values and no non-empty children adds no element at all.
                if (ele.HasElements)
                    targetNode.Add(ele);
            }
        }
        protected void LoadSubContainer(XElement targetNode)
        {
            var subContainerArray = SizeSettngsContainer.EnumerateSubContainerInfo(this);
            foreach (var ci in subContainerArray)
            {
                var nodeName = ci.Instance.NodeName ?? ci.Name;
                var subNode = targetNode.Element(nodeName);
                if (subNode != null)
                    ci.Instance.LoadInternal(subNode);
            }
        }

        /// <summary>
        /// IsSubclassOf excludes a property typed exactly as SizeSettngsContainer. The query is
        /// lazy and re-reads the properties each time it is enumerated.
        /// </summary>
        protected static IEnumerable<PropertyInfo> EnumerateSubContainer(object target)
        {
            const BindingFlags fg = BindingFlags.Instance | BindingFlags.Public;
            var query =
                target
                .GetType()
                .GetProperties(fg)
                .Where(p => p.CanRead)
                .Where(p => p.PropertyType.IsSubclassOf(typeof(SizeSettngsContainer)));

            return query;
        }

        /// <summary>
        /// Children still null, such as before InitInternal, are left out, so reset, save and load
        /// skip them.
        /// </summary>
        protected static IEnumerable<ContainerInfo> EnumerateSubContainerInfo(object target)
        {
            var query =
                SizeSettngsContainer
                .EnumerateSubContainer(target)
                .Select(p => new ContainerInfo(p.Name, p.GetValue(target, null) as SizeSettngsContainer))
                .Where(i => i.Instance != null);

            return query;
        }
        /// <summary>
        /// Only Nullable&lt;T&gt; properties count as values, so null can mean "not set"; plain
        /// value types and reference types are ignored.
        /// </summary>
        protected static IEnumerable<PropertyInfo> EnumerateValueMember(SizeSettngsContainer container)
        {
            const BindingFlags fg = BindingFlags.Instance | BindingFlags.Public;
            return
                container
                .GetType()
                .GetProperties(fg)
                .Where(p => p.CanRead && p.CanWrite)
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        /// <summary>
        /// Pairs a child container with its property name, the fallback element name when NodeName
        /// is null.
        /// </summary>
        protected class ContainerInfo
        {
            public ContainerInfo(string name, SizeSettngsContainer inst)
            {
                this.Name = name;
                this.Instance = inst;
            }

            public string Name { get; private set; }
            public SizeSettngsContainer Instance { get; private set; }
        }
    }
}
