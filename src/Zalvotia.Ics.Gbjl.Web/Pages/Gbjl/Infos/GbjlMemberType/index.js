(function () {
    var table = document.getElementById('GbjlMemberTypeTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlMemberType/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlMemberType/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-member-type/all-list',
        filterForm: '#GbjlMemberTypeFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'name',
            'shortName',
            'orderNum',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlMemberTypeButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
