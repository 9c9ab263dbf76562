/*
 * Maps the COLLADA XML document structure onto plain classes for System.Xml.Serialization, so that
 * images, materials, effects, meshes and node hierarchies can be built in memory and written or
 * read by XmlSerializer. Fields marked XmlAttribute become attributes, other public fields become
 * child elements named after the field, and lists marked XmlElement become repeated sibling
 * elements with no wrapper. Constructors create lists and most child objects up front, so callers
 * can add items without null checks. When reading, XmlSerializer fills those existing lists.
 * Objects created this way appear as elements even when empty, while fields left null are omitted.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.Collada
{
    /// <summary>
    /// The root element takes the class name, COLLADA, because no XmlRoot attribute renames it.
    /// </summary>
    public class COLLADA
    {
        /// <summary>
        /// The constructor leaves this null, so no asset element is written until a caller assigns
        /// one.
        /// </summary>
        public asset asset;

        /// <summary>
        /// These library lists carry no XmlElement attribute, so each is written as a wrapper
        /// element named after the field, such as library_images, holding one child per item named
        /// after the item type, such as image.
        /// </summary>
        public List<image> library_images;

        //library_materials (0, 1) Contains elements of type material.
        public List<material> library_materials;

        public List<effect> library_effects;

        //library_geometries (0, 1) Contains elements of type geometry.
        public List<geometry> library_geometries;

        //library_cameras (0,...) Contains elements of type camera.
        public List<camera> library_cameras;

        //library_visual_scenes (0, 1) Contains elements of type visual_scene
        public List<visual_scene> library_visual_scenes;
        public List<node> library_nodes;

        //scene (0, 1) Describes the primary scene for this document using elements of type instance_visual_scene.
        public List<instance_visual_scene> scene;

        /// <summary>
        /// Each list is created here, so an empty list still yields an empty wrapper element; asset
        /// is the one field left null.
        /// </summary>
        public COLLADA()
        {
            this.library_images = new List<image>();
            this.library_materials = new List<material>();
            this.library_effects = new List<effect>();
            this.library_geometries = new List<geometry>();
            this.library_cameras = new List<camera>();
            this.library_visual_scenes = new List<visual_scene>();
            this.library_nodes = new List<node>();
            this.scene = new List<instance_visual_scene>();
        }
    }

    public class material
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;

        public instance_effect instance_effect;

        public material()
        {
            // Created eagerly, so a new material serializes with an instance_effect element even
            // before its reference is filled in.
            this.instance_effect = new instance_effect();
        }
    }

    public class effect
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;

        public profile_COMMON profile_COMMON;

        public effect()
        {
            this.profile_COMMON = new profile_COMMON();
        }
    }

    public class profile_COMMON
    {
        /// <summary>
        /// Entries are written as repeated newparam elements directly inside profile_COMMON.
        /// </summary>
        [XmlElement("newparam", typeof(newparam))]
        public List<newparam> newparam;

        /// <summary>
        /// Not created by the constructor, so it is omitted until assigned.
        /// </summary>
        public technique technique;

        public profile_COMMON()
        {
            this.newparam = new List<newparam>();
        }
    }

    public class mesh
    {
        //source (1, ...) Holds values for a data source, using elements of type float_array or of type source.
        [XmlElement("source", typeof(source))]
        public List<source> source;

        public vertices vertices;

        //triangles (0, ...) Describes the triangle primitives present in the mesh.
        [XmlElement("triangles", typeof(triangles))]
        public List<triangles> triangles;

        public mesh()
        {
            this.source = new List<source>();
            this.vertices = new vertices();
            this.triangles = new List<triangles>();
        }
    }

    public class source
    {
        [XmlAttribute]
        public string id;

        /// <summary>
        /// Left null by the constructor, so the data array element is absent until the caller
        /// attaches one.
        /// </summary>
        public float_array float_array;

        public technique_common technique_common;
        public source()
        {
            // Because this is created, its accessor is created too, so a new source carries both
            // elements.
            this.technique_common = new technique_common();
        }
    }

    public class technique_common
    {
        //accessor (1) Locates values in a data source.
        public accessor accessor;

        //instance_material (0, ...) Contains elements of type instance_material.
        [XmlElement("instance_material", typeof(instance_material))]
        public List<instance_material> instance_material;

        public technique_common()
        {
            this.accessor = new accessor();
            this.instance_material = new List<instance_material>();
        }
    }

    public class accessor
    {
        [XmlAttribute]
        public string source;

        /// <summary>
        /// As int fields, count and stride are written even when never set, appearing as 0.
        /// </summary>
        [XmlAttribute]
        public int count;

        [XmlAttribute]
        public int stride;

        [XmlElement("param", typeof(param))]
        public List<param> param;

        public accessor()
        {
            this.param = new List<param>();
        }
    }

    public class vertices
    {
        [XmlAttribute]
        public string id;

        [XmlElement("input", typeof(input))]
        public List<input> input;
        public vertices()
        {
            this.input = new List<input>();
        }
    }

    public class triangles
    {
        [XmlAttribute]
        public string material;
        [XmlAttribute]
        public int count;

        [XmlElement("input", typeof(input))]
        public List<input> input;

        /// <summary>
        /// Written as a p element whose text is the whole index list held as one string; nothing
        /// here parses it.
        /// </summary>
        public string p;
        public triangles()
        {
            this.input = new List<input>();
        }
    }

    public class visual_scene
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;

        [XmlElement("node", typeof(node))]
        public List<node> node;

        public visual_scene()
        {
            this.node = new List<node>();
        }
    }

    public class node
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;

        /// <summary>
        /// Nested children use the element name node rather than the field name, so the hierarchy
        /// reads as node inside node and deserialization recurses through this same class.
        /// </summary>
        [XmlElement("node", typeof(node))]
        public List<node> subnodes;

        [XmlElement("instance_node", typeof(instance_node))]
        public List<instance_node> instance_node;

        [XmlElement("instance_geometry", typeof(instance_geometry))]
        public List<instance_geometry> instance_geometry;

        /// <summary>
        /// The transform is kept as raw element text.
        /// </summary>
        public string matrix;
        public node()
        {
            this.subnodes = new List<node>();
            this.instance_node = new List<instance_node>();
            this.instance_geometry = new List<instance_geometry>();
        }
    }

    public class instance_geometry
    {
        [XmlAttribute]
        public string sid;

        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public string url;

        public bind_material bind_material;
        public instance_geometry()
        {
            // This chains through the constructors: bind_material creates technique_common, which
            // creates an accessor, so a new instance_geometry serializes with an accessor whose
            // count and stride are 0.
            this.bind_material = new bind_material();
        }
    }

    public class bind_material
    {
        /// <summary>
        /// This reuses the technique_common type from source, so besides instance_material entries
        /// it also carries an accessor element.
        /// </summary>
        public technique_common technique_common;

        [XmlElement("param", typeof(param))]
        public List<param> param;

        [XmlElement("technique", typeof(technique))]
        public List<technique> technique;

        public bind_material()
        {
            this.technique_common = new technique_common();
            this.param = new List<param>();
            this.technique = new List<technique>();
        }
    }
}
