namespace CALVEZA.Common.Web
{
    using System.Collections.Generic;

    /// <summary>
    /// Specifies the constant values for HTML element, attributes and other constants.
    /// </summary>
    public static class HtmlConstants
    {
        /// <summary>
        /// Gets the value that represents an anchor element (i.e. a hyperlink).
        /// </summary>
        public const string AnchorElement = "a";

        /// <summary>
        /// Gets the value that represents an abbreviation element.
        /// </summary>
        public const string AbbreviationElement = "abbr";

        /// <summary>
        /// Gets the value that represents an acronym element.
        /// </summary>
        public const string AcronymElement = "acronym";

        /// <summary>
        /// Gets the value that represents an address element.
        /// </summary>
        public const string AddressElement = "address";

        /// <summary>
        /// Gets the value that represents an applet element.
        /// </summary>
        public const string AppletElement = "applet";

        /// <summary>
        /// Gets the value that represents an area element.
        /// </summary>
        public const string AreaElement = "area";

        /// <summary>
        /// Gets the value that represents a bold element.
        /// </summary>
        public const string BoldElement = "b";

        /// <summary>
        /// Gets the value that represents a base element.
        /// </summary>
        public const string BaseElement = "base";

        /// <summary>
        /// Gets the value that represents a base font element.
        /// </summary>
        public const string BaseFontElement = "basefont";

        /// <summary>
        /// Gets the value that represents a bi-directional override (i.e. unicode BIDI) element.
        /// </summary>
        public const string BidiOverrideElement = "bdo";

        /// <summary>
        /// Gets the value that represents a 'Big' size element.
        /// </summary>
        public const string BigElement = "big";

        /// <summary>
        /// Gets the value that represents a background sound/music element.
        /// </summary>
        public const string BackgroundSoundElement = "bgsound";

        /// <summary>
        /// Gets the value that represents an HTML body element.
        /// </summary>
        public const string BodyElement = "body";

        /// <summary>
        /// Gets the value that represents a blockquote element.
        /// </summary>
        public const string BlockQuoteElement = "blockquote";

        /// <summary>
        /// Gets the value that represents a line-break element.
        /// </summary>
        public const string LineBreakElement = "br";

        /// <summary>
        /// Gets the value that represents a button element.
        /// </summary>
        public const string ButtonElement = "button";

        /// <summary>
        /// Gets the value that represents a table caption element.
        /// </summary>
        public const string TableCaptionElement = "caption";

        /// <summary>
        /// Gets the value that represents a center element.
        /// </summary>
        public const string CenterElement = "center";

        /// <summary>
        /// Gets the value that represents a citation element.
        /// </summary>
        public const string CitationElement = "cite";

        /// <summary>
        /// Gets the value that represents a code element.
        /// </summary>
        public const string CodeElement = "code";

        /// <summary>
        /// Gets the value that represents a table column element.
        /// </summary>
        public const string TableColumnElement = "col";

        /// <summary>
        /// Gets the value that represents a table column group element.
        /// </summary>
        public const string TableColumnGroupElement = "colgroup";

        /// <summary>
        /// Gets the value that represents a definition description element.
        /// </summary>
        public const string DefinitionDescriptionElement = "dd";

        /// <summary>
        /// Gets the value that represents a deleted text element.
        /// </summary>
        public const string DeleteElement = "del";

        /// <summary>
        /// Gets the value that represents a definition element.
        /// </summary>
        public const string DefinitionElement = "dfn";

        /// <summary>
        /// Gets the value that represents a directory list element.
        /// </summary>
        public const string DirectoryListElement = "dir";

        /// <summary>
        /// Gets the value that represents a div (i.e. division) element.
        /// </summary>
        public const string DivElement = "div";

        /// <summary>
        /// Gets the value that represents a definition-list element.
        /// </summary>
        public const string DefinitionListElement = "dl";

        /// <summary>
        /// Gets the value that represents a definition-term element.
        /// </summary>
        public const string DefinitionTermElement = "dt";

        /// <summary>
        /// Gets the value that represents an emphasis element.
        /// </summary>
        public const string EmphasisElement = "em";

        /// <summary>
        /// Gets the value that represents an embedded content element.
        /// </summary>
        public const string EmbedElement = "embed";

        /// <summary>
        /// Gets the value that represents a field-set element.
        /// </summary>
        public const string FieldsetElement = "fieldset";

        /// <summary>
        /// Gets the value that represents a font element.
        /// </summary>
        public const string FontElement = "font";

        /// <summary>
        /// Gets the value that represents a form element.
        /// </summary>
        public const string FormElement = "form";

        /// <summary>
        /// Gets the value that represents a frame element.
        /// </summary>
        public const string FrameElement = "frame";

        /// <summary>
        /// Gets the value that represents a frameset element.
        /// </summary>
        public const string FramesetElement = "frameset";

        /// <summary>
        /// Gets the value that represents a heading level 1 element.
        /// </summary>
        public const string Heading1Element = "h1";

        /// <summary>
        /// Gets the value that represents a heading level 2 element.
        /// </summary>
        public const string Heading2Element = "h2";

        /// <summary>
        /// Gets the value that represents a heading level 3 element.
        /// </summary>
        public const string Heading3Element = "h3";

        /// <summary>
        /// Gets the value that represents a heading level 4 element.
        /// </summary>
        public const string Heading4Element = "h4";

        /// <summary>
        /// Gets the value that represents a heading level 5 element.
        /// </summary>
        public const string Heading5Element = "h5";

        /// <summary>
        /// Gets the value that represents a heading level 6 element.
        /// </summary>
        public const string Heading6Element = "h6";

        /// <summary>
        /// Gets the value that represents a HTML root element.
        /// </summary>
        public const string HtmlElement = "html";

        /// <summary>
        /// Gets the value that represents a horizontal rule element.
        /// </summary>
        public const string HorizontalRuleElement = "hr";

        /// <summary>
        /// Gets the value that represents a HTML head element.
        /// </summary>
        public const string HeadElement = "head";

        /// <summary>
        /// Gets the value that represents an italic element.
        /// </summary>
        public const string ItalicElement = "i";

        /// <summary>
        /// Gets the value that represents an inline frame element.
        /// </summary>
        public const string InlineFrameElement = "iframe";

        /// <summary>
        /// Gets the value that represents an image element.
        /// </summary>
        public const string ImageElement = "img";

        /// <summary>
        /// Gets the value that represents an input element.
        /// </summary>
        public const string InputElement = "input";

        /// <summary>
        /// Gets the value that represents an inserted-text element.
        /// </summary>
        public const string InsertElement = "ins";

        /// <summary>
        /// Gets the value that represents an index element.
        /// </summary>
        public const string IsIndexElement = "isindex";

        /// <summary>
        /// Gets the value that represents a keyboard element.
        /// </summary>
        public const string KeyboardElement = "kbd";

        /// <summary>
        /// Gets the value that represents a label element.
        /// </summary>
        public const string LabelElement = "label";

        /// <summary>
        /// Gets the value that represents a legend element.
        /// </summary>
        public const string LegendElement = "legend";

        /// <summary>
        /// Gets the value that represents a list-item element.
        /// </summary>
        public const string ListItemElement = "li";

        /// <summary>
        /// Gets the value that represents a link element.
        /// </summary>
        public const string LinkElement = "link";

        /// <summary>
        /// Gets the value that represents a map element.
        /// </summary>
        public const string MapElement = "map";

        /// <summary>
        /// Gets the value that represents a meta element.
        /// </summary>
        public const string MetaElement = "meta";

        /// <summary>
        /// Gets the value that represents a menu list element.
        /// </summary>
        public const string MenuElement = "menu";

        /// <summary>
        /// Gets the value that represents a no-frames element.
        /// </summary>
        public const string NoFramesElement = "noframes";

        /// <summary>
        /// Gets the value that represents a no-script element.
        /// </summary>
        public const string NoScriptElement = "noscript";

        /// <summary>
        /// Gets the value that represents an object element.
        /// </summary>
        public const string ObjectElement = "object";

        /// <summary>
        /// Gets the value that represents an ordered list element.
        /// </summary>
        public const string OrderedListElement = "ol";

        /// <summary>
        /// Gets the value that represents an option group element.
        /// </summary>
        public const string OptionGroupElement = "optgroup";

        /// <summary>
        /// Gets the value that represents an option element.
        /// </summary>
        public const string OptionElement = "option";

        /// <summary>
        /// Gets the value that represents a paragraph element.
        /// </summary>
        public const string ParagraphElement = "p";

        /// <summary>
        /// Gets the value that represents a parameter element.
        /// </summary>
        public const string ParameterElement = "param";

        /// <summary>
        /// Gets the value that represents a preformatted element.
        /// </summary>
        public const string PreElement = "pre";

        /// <summary>
        /// Gets the value that represents quotation element.
        /// </summary>
        public const string QuotationElement = "q";

        /// <summary>
        /// Gets the value that represents a strikethrough element.
        /// </summary>
        public const string StrikethroughElement = "s";

        /// <summary>
        /// Gets the value that represents a sample element.
        /// </summary>
        public const string SampleElement = "samp";

        /// <summary>
        /// Gets the value that represents a script element.
        /// </summary>
        public const string ScriptElement = "script";

        /// <summary>
        /// Gets the value that represents a select element.
        /// </summary>
        public const string SelectElement = "select";

        /// <summary>
        /// Gets the value that represents a small element.
        /// </summary>
        public const string SmallElement = "small";

        /// <summary>
        /// Gets the value that represents a generic span element.
        /// </summary>
        public const string SpanElement = "span";

        /// <summary>
        /// Gets the value that represents a strikethrough element.
        /// </summary>
        public const string StrikeElement = "strike";

        /// <summary>
        /// Gets the value that represents a strong element.
        /// </summary>
        public const string StrongElement = "strong";

        /// <summary>
        /// Gets the value that represents a style element.
        /// </summary>
        public const string StyleElement = "style";

        /// <summary>
        /// Gets the value that represents a subscript element.
        /// </summary>
        public const string SubscriptElement = "sub";

        /// <summary>
        /// Gets the value that represents a superscript element.
        /// </summary>
        public const string SuperscriptElement = "sup";

        /// <summary>
        /// Gets the value that represents a table element.
        /// </summary>
        public const string TableElement = "table";

        /// <summary>
        /// Gets the value that represents a table body element.
        /// </summary>
        public const string TableBodySectionElement = "tbody";

        /// <summary>
        /// Gets the value that represents a table cell element.
        /// </summary>
        public const string TableCellElement = "td";

        /// <summary>
        /// Gets the value that represents a text area element.
        /// </summary>
        public const string TextareaElement = "textarea";

        /// <summary>
        /// Gets the value that represents a table's footer element.
        /// </summary>
        public const string TableFootSectionElement = "tfoot";

        /// <summary>
        /// Gets the value that represents a table header cell element.
        /// </summary>
        public const string TableHeaderCellElement = "th";

        /// <summary>
        /// Gets the value that represents a table's header element.
        /// </summary>
        public const string TableHeadSectionElement = "thead";

        /// <summary>
        /// Gets the value that represents a title element.
        /// </summary>
        public const string TitleElement = "title";

        /// <summary>
        /// Gets the value that represents a table row element.
        /// </summary>
        public const string TableRowElement = "tr";

        /// <summary>
        /// Gets the value that represents a teletype element.
        /// </summary>
        public const string TeletypeElement = "tt";

        /// <summary>
        /// Gets the value that represents a underlined element.
        /// </summary>
        public const string UnderlineElement = "u";

        /// <summary>
        /// Gets the value that represents a unordered list element.
        /// </summary>
        public const string UnorderedListElement = "ul";

        /// <summary>
        /// Gets the value that represents a variable element.
        /// </summary>
        public const string VariableElement = "var";

        /// <summary>
        /// Gets the value that represents a word-break element.
        /// </summary>
        public const string WordBreakElement = "wbr";

        /// <summary>
        /// Gets the value that represents a style attribute.
        /// </summary>
        public const string StyleAttribute = "style";

        /// <summary>
        /// Gets the value that represents a class attribute.
        /// </summary>
        public const string ClassAttribute = "class";

        /// <summary>
        /// Gets the value that represents a hyperlink attribute.
        /// </summary>
        public const string HrefAttribute = "href";

        /// <summary>
        /// Gets the value that represents a title attribute.
        /// </summary>
        public const string TitleAttribute = "title";

        /// <summary>
        /// Gets the value that represents a alternative-text attribute.
        /// </summary>
        public const string AltAttribute = "alt";

        /// <summary>
        /// Gets the value that represents a source attribute.
        /// </summary>
        public const string SourceAttribute = "src";

        /// <summary>
        /// Gets the value that represents a name attribute.
        /// </summary>
        public const string NameAttribute = "name";

        #region Missing HTML5 attributes

        /// <summary>
        /// Gets the value that represents a min value attribute.
        /// </summary>
        public const string MinValueAttribute = "min";

        /// <summary>
        /// Gets the value that represents a max value attribute.
        /// </summary>
        public const string MaxValueAttribute = "max";

        /// <summary>
        /// Gets the value that represents an auto complete attribute.
        /// </summary>
        public const string AutoCompleteAttribute = "autocomplete";

        /// <summary>
        /// Gets the value that represents a sandbox attribute.
        /// </summary>
        public const string SandboxAttribute = "sandbox";

        /// <summary>
        /// Gets the value that represents a min length attribute.
        /// </summary>
        public const string MinLengthAttribute = "minlength";

        /// <summary>
        /// Gets the value that represents a max length attribute.
        /// </summary>
        public const string MaxLengthAttribute = "maxlength";

        /// <summary>
        /// Gets the value that represents a placeholder attribute.
        /// </summary>
        public const string PlaceholderAttribute = "placeholder";

        /// <summary>
        /// Gets the value that represents an integrity attribute.
        /// </summary>
        public const string IntegrityAttribute = "integrity";
#endregion

        /// <summary>
        /// Gets the value that represents the attribute type.
        /// </summary>
        public const string TypeAttribute = "type";

        /// <summary>
        /// Gets the value that represents an ID attribute.
        /// </summary>
        public const string IdAttribute = "id";

        /// <summary>
        /// Gets the value that represents a cell padding attribute.
        /// </summary>
        public const string CellPaddingAttribute = "cellpadding";

        /// <summary>
        /// Gets the value that represents a cell spacing attribute.
        /// </summary>
        public const string CellSpacingAttribute = "cellspacing";

        /// <summary>
        /// Gets the value that represents a row span attribute.
        /// </summary>
        public const string RowSpanAttribute = "rowspan";

        /// <summary>
        /// Gets the value that represents a column span attribute.
        /// </summary>
        public const string ColSpanAttribute = "colspan";

        /// <summary>
        /// Gets the value that represents an onClick attribute.
        /// </summary>
        public const string OnClickAttribute = "onclick";

        /// <summary>
        /// Gets the value that represents an onMouseOver attribute.
        /// </summary>
        public const string OnMouseOverAttribute = "onmouseover";

        /// <summary>
        /// Gets the value that represents an onMouseOut attribute.
        /// </summary>
        public const string OnMouseOutAttribute = "onmouseout";

        /// <summary>
        /// Gets the value that represents a table-summary attribute.
        /// </summary>
        public const string SummaryAttribute = "summary";

        /// <summary>
        /// Gets the value that specifies the relation between the linked data/file and the current one. Generally used in conjunction with a <see cref="LinkElement">link element</see>.
        /// </summary>
        public const string RelAttribute = "rel";

        /// <summary>
        /// Gets the value that represents a value attribute.
        /// </summary>
        public const string ValueAttribute = "value";

        /// <summary>
        /// Gets the value that represents an access-key attribute.
        /// </summary>
        public const string AccessKeyAttribute = "accesskey";

        /// <summary>
        /// Gets the value that represents an onKeyPress attribute.
        /// </summary>
        public const string OnKeyPressAttribute = "onkeypress";

        /// <summary>
        /// Gets the value that represents a target attribute.
        /// </summary>
        public const string TargetAttribute = "target";

        /// <summary>
        /// Gets the value that represents an action (i.e. URL for form-post) attribute.
        /// </summary>
        public const string ActionAttribute = "action";

        /// <summary>
        /// Gets the value that represents an method attribute.
        /// </summary>
        public const string MethodAttribute = "method";

        /// <summary>
        /// Gets the value that represents an encoding-type attribute.
        /// </summary>
        public const string EncytypeAttribute = "enctype";

        /// <summary>
        /// Gets the value that represents a selected attribute.
        /// </summary>
        public const string SelectedAttribute = "selected";

        /// <summary>
        /// Gets the value that represents a HTTP-equivalent attribute.
        /// </summary>
        public const string HttpEquivAttribute = "http-equiv";

        /// <summary>
        /// Gets the value that represents a content attribute.
        /// </summary>
        public const string ContentAttribute = "content";

        /// <summary>
        /// Gets the value that represents the text attribute value.
        /// </summary>
        public const string AttributeValueText = "text";

        /// <summary>
        /// Gets the value that represents the selected attribute.
        /// </summary>
        public const string AttributeValueSelected = "selected";

        /// <summary>
        /// Gets the value that represents the refresh attribute.
        /// </summary>
        public const string AttributeValueRefresh = "refresh";

        /// <summary>
        /// Gets the value that represents the set-cookie attribute.
        /// </summary>
        public const string AttributeValueSetCookie = "set-cookie";

        /// <summary>
        /// Gets the value that represents the submit attribute.
        /// </summary>
        public const string AttributeValueSubmit = "submit";

        /// <summary>
        /// Gets the value that represents the button attribute.
        /// </summary>
        public const string AttributeValueButton = "button";

        /// <summary>
        /// Gets the value that represents the reset attribute.
        /// </summary>
        public const string AttributeValueReset = "reset";

        /// <summary>
        /// Gets the value that represents the style-sheet attribute.
        /// </summary>
        public const string AttributeValueStyleSheet = "stylesheet";

        /// <summary>
        /// Gets a <see cref="HashSet{T}"/> containing the list of known HTML element, attribute and attribute value names (strings).
        /// </summary>
        public static readonly HashSet<string> Names = new HashSet<string>
            {
                AnchorElement,
                AbbreviationElement,
                AcronymElement,
                AddressElement,
                AppletElement,
                AreaElement,
                BoldElement,
                BaseElement,
                BaseFontElement,
                BidiOverrideElement,
                BigElement,
                BackgroundSoundElement,
                BodyElement,
                BlockQuoteElement,
                LineBreakElement,
                ButtonElement,
                TableCaptionElement,
                CenterElement,
                CitationElement,
                CodeElement,
                TableColumnElement,
                TableColumnGroupElement,
                DefinitionDescriptionElement,
                DeleteElement,
                DefinitionElement,
                DirectoryListElement,
                DivElement,
                DefinitionListElement,
                DefinitionTermElement,
                EmphasisElement,
                EmbedElement,
                FieldsetElement,
                FontElement,
                FormElement,
                FrameElement,
                FramesetElement,
                Heading1Element,
                Heading2Element,
                Heading3Element,
                Heading4Element,
                Heading5Element,
                Heading6Element,
                HtmlElement,
                HorizontalRuleElement,
                HeadElement,
                ItalicElement,
                InlineFrameElement,
                ImageElement,
                InputElement,
                InsertElement,
                IsIndexElement,
                KeyboardElement,
                LabelElement,
                LegendElement,
                ListItemElement,
                LinkElement,
                MapElement,
                MetaElement,
                MenuElement,
                NoFramesElement,
                NoScriptElement,
                ObjectElement,
                OrderedListElement,
                OptionGroupElement,
                OptionElement,
                ParagraphElement,
                ParameterElement,
                PreElement,
                QuotationElement,
                StrikethroughElement,
                SampleElement,
                ScriptElement,
                SelectElement,
                SmallElement,
                SpanElement,
                StrikeElement,
                StrongElement,
                StyleElement,
                SubscriptElement,
                SuperscriptElement,
                TableElement,
                TableBodySectionElement,
                TableCellElement,
                TextareaElement,
                TableFootSectionElement,
                TableHeaderCellElement,
                TableHeadSectionElement,
                TitleElement,
                TableRowElement,
                TeletypeElement,
                UnderlineElement,
                UnorderedListElement,
                VariableElement,
                WordBreakElement,
                StyleAttribute,
                ClassAttribute,
                HrefAttribute,
                TitleAttribute,
                AltAttribute,
                SourceAttribute,
                NameAttribute,
                TypeAttribute,
                IdAttribute,
                CellPaddingAttribute,
                CellSpacingAttribute,
                RowSpanAttribute,
                ColSpanAttribute,
                OnClickAttribute,
                OnMouseOverAttribute,
                OnMouseOutAttribute,
                SummaryAttribute,
                RelAttribute,
                ValueAttribute,
                AccessKeyAttribute,
                OnKeyPressAttribute,
                TargetAttribute,
                ActionAttribute,
                MethodAttribute,
                EncytypeAttribute,
                SelectedAttribute,
                HttpEquivAttribute,
                ContentAttribute,
                MinValueAttribute,
                MaxValueAttribute,
                AutoCompleteAttribute,
                SandboxAttribute,
                MinLengthAttribute,
                MaxLengthAttribute,
                PlaceholderAttribute,
                IntegrityAttribute,
                AttributeValueText,
                AttributeValueSelected,
                AttributeValueRefresh,
                AttributeValueSetCookie,
                AttributeValueSubmit,
                AttributeValueButton,
                AttributeValueReset,
                AttributeValueStyleSheet
            };
    }
}
